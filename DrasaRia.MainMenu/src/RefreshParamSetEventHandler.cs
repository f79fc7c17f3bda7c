/*
 * Declares a handler taking a sender and a map from BaseForm.Authorize keys to TransferParam
 * values.
 */
using System.Collections.Generic;

namespace DrasaRia.MainMenu
{
    public delegate void RefreshParamSetEventHandler(object sender, Dictionary<BaseForm.Authorize, TransferParam> keyValues);
}
