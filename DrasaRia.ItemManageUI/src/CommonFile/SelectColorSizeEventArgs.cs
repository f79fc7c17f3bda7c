/*
 * Event data carrying a UCColorSizeG control and a WinForms Button, passed to
 * SelectColorSizeEventHandler subscribers.
 */
using DrasaRia.ItemManageUI.UCControl;
using System;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI.CommonFile
{
  public class SelectColorSizeEventArgs : EventArgs
  {
    public UCColorSizeG cColorSizeG
    {
      get;
      set;
    }

    public System.Windows.Forms.Button button
    {
      get;
      set;
    }
  }
}
