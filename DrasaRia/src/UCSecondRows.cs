/*
 * Shows one sales detail in a larger four-label layout: a truncated item name, the quantity with
 * its unit, and the price and subtotal with a currency symbol. SetDataSource stores the detail and
 * renders it, and RefreshData renders the stored detail again. The getter methods hand out the
 * labels so callers can restyle them.
 */
using System.Windows.Forms;

namespace DrasaRia
{
  public partial class UCSecondRows : UserControl
  {
    /// <summary>
    /// 1.初始化销售单对象
    /// </summary>
    private DrasaRia.ItemManage.Entity.SalesDetailMaster _salesItem = null;
    public DrasaRia.ItemManage.Entity.SalesDetailMaster salesItem
    {
      set
      {
        _salesItem = value;
      }
      get { return _salesItem; }
    }
    public UCSecondRows()
    {
      this.InitializeComponent();
      // Blanks the designer's placeholder captions so that an empty row shows nothing until data
      // arrives.
      this.SetClearData();
    }
    private void loadData(DrasaRia.ItemManage.Entity.SalesDetailMaster objSalesDetail)
    {
      if (objSalesDetail == null)
      {
        return;
      }
      // Names longer than 15 characters keep their first 15 characters plus "...". For example, a
      // 20-character name shows 15 characters followed by "... ".
      if (objSalesDetail.ItemName.Length > 15)
      {
        this.lblItemNameCode.Text = string.Format("{0} ", objSalesDetail.ItemName.Substring(0, 15) + "...");
      }
      else {
        this.lblItemNameCode.Text = string.Format("{0}", objSalesDetail.ItemName);
      }
      // The number of quantity decimals comes from QtyNumber, so with 2 a quantity of 3 shows as
      // "3.00". Price and subtotal always use two decimals with group separators.
      this.lblSalesQty.Text = string.Format("{0}/{1}", objSalesDetail.SalesQty.ToString(string.Format("N{0}", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber)), objSalesDetail.UnitName);
      this.lblSalesPrice.Text = "售价:"+string.Format(SysConfig.GetInstance().paySymbol+"{0}", objSalesDetail.ShopSalesPrice.ToString("N2"));
      this.lblSalesAmt.Text = "小计:" +string.Format(SysConfig.GetInstance().paySymbol+"{0}", objSalesDetail.ShopSalesAmt.ToString("N2"));
    }
    public void SetDataSource(DrasaRia.ItemManage.Entity.SalesDetailMaster objSalesDetail)
    {
      if (objSalesDetail != null)
      {
        this.salesItem = objSalesDetail;
        loadData(objSalesDetail);
      }
      else
      {
        SetClearData();
      }
     
    }
    public void SetClearData()
    {
      this.lblItemNameCode.Text = string.Empty;
      this.lblSalesAmt.Text = string.Empty;
      this.lblSalesPrice.Text = string.Empty;
      this.lblSalesQty.Text = string.Empty;
    }
    /// <summary>
    /// Re-renders the stored detail with the current configuration values, such as the symbol and
    /// the quantity decimals; returns without change if no detail is stored.
    /// </summary>
    public void RefreshData()
    {
      this.loadData(this.salesItem);
    }

    /// <summary>
    /// 获取名称
    /// </summary>
    public Label GetlblItemNameCode()
    {
      return this.lblItemNameCode;
    }
    /// <summary>
    /// 获取数量
    /// </summary>
    public Label GetlblSalesQty()
    {
      return this.lblSalesQty;
    }

    /// <summary>
    /// 单价
    /// </summary>
    public Label GetlblSalesPrice()
    {
      return this.lblSalesPrice;
    }
    /// <summary>
    /// 总小计
    /// </summary>
    public Label GetlblSalesAmt()
    {
      return this.lblSalesAmt;
    }
  }
}
