/*
 * Groups one YunItemSpuMaster, a list of ItemlsMaster records and an isInitStock flag into one
 * object.
 */
using System;
using System.Collections.Generic;


/// <summary>
/// 新增或编辑商品信息类
/// </summary>
public class ItemSpuAddOrEditDto
{
    public DrasaRia.API.YunItemSpuMaster itemSpu { get; set; }

    public List<DrasaRia.API.ItemlsMaster> itemList { get; set; }

    public Boolean isInitStock { get; set; }
}
