/*
 * Document kinds; Single and UnSingle take 0 and 1 by position, later members fix their values.
 */
using System;

namespace DrasaRia.Common
{
   public enum DocType
    {
       /// <summary>
       /// 单据单个商家,点单明细没有商家号
       /// </summary>
       Single,
       /// <summary>
       /// 单据多个入驻商
       /// </summary>
       UnSingle,
       ChangeOrder = 2,
       Document = 3,
       /// <summary>
       /// NormalOrder shares 3 with Document, and no member has value 4.
       /// </summary>
       NormalOrder = Document,
       Return = 5,
       Sale = 6,
    }
}
