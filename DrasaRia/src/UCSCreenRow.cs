/*
 * Renders one sales line as a row of labels on a customer-facing screen, choosing columns and
 * number formats from the primary screen width. The constructor sets the header captions and hides
 * the line-number column. SetDataSource then stores the detail, may hide the amount column by
 * configuration, and passes the detail to loadData; given null, it clears the labels instead.
 * Currency symbols come from paySymbol, which reads the shared configuration on every access. The
 * width breakpoints 1280 and 1366 are used both in the constructor and in loadData, so they must
 * be kept in step.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia
{
  public partial class UCSCreenRow : UserControl
  {
    /// <summary>
    /// Returns the configured currency symbol, or an empty string when Language is exactly "EN".
    /// The comparison is case-sensitive, so "en" still gets the symbol.
    /// </summary>
    private string paySymbol
    {
      get
      {
        var paySymbol = SysConfig.GetInstance().paySymbol;
        if ((this.Language ?? "") == "EN")
        {
          paySymbol = "";
        }
        return paySymbol;
      }
    }
    //define para
    /// <summary>
    /// CHS:中文简体；EN：English
    /// </summary>
    public string Language { get; set; } = "CHS";
    /// <summary>
    /// Language is assigned after InitializeComponent so that the caption choice below can read it;
    /// it defaults to "CHS".
    /// </summary>
    public UCSCreenRow(string language = "CHS")
    {
      this.InitializeComponent();

      this.Language = language;
      int height = Screen.PrimaryScreen.Bounds.Height;
      int width = Screen.PrimaryScreen.Bounds.Width;
      // Below 1280 pixels the row has room for only one money column. The price label is
      // recaptioned as the total and the amount label is hidden, and loadData's narrow branch
      // fills the price label with the amount to match.
      if (width < 1280)
      {
        this.lblSalesPrice.Text = "合计";
        if (this.Language == "EN")
        {
          this.lblSalesPrice.Text = "TOTAL";
        }
        this.lblSalesAmt.Visible = false;
      }
      else
      {
        this.lblSalesPrice.Text = "售价";
        if (this.Language == "EN")
        {
          this.lblSalesPrice.Text = "PRICE";
        }
        this.lblSalesAmt.Visible = true;
      }
      // Collapses the 50-pixel line-number column to zero width; the line number still appears as
      // a prefix of the item name text.
      this.tableLayoutPanel1.ColumnStyles[0].Width = 0;
    }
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
    /// <summary>
    /// Fills the labels from a sales detail and leaves them unchanged on null. Every width branch
    /// formats numbers with "0.###", so 12.5 shows as "12.5", 3 as "3" and 1.23456 as "1.235". The
    /// symbol is left out when it is longer than one character. Red text is set for a zero or
    /// negative quantity but is never reset here, so a reused row keeps it.
    /// </summary>
    private void loadData(DrasaRia.ItemManage.Entity.SalesDetailMaster objSalesDetail)
    {
      if (objSalesDetail == null)
      {
        return;
      }

      int height = Screen.PrimaryScreen.Bounds.Height;
      int width = Screen.PrimaryScreen.Bounds.Width;
      // Replaces the 10-point designer fonts on every load.
      this.lblItemNameCode.Font = new Font("微軟正黑體", 13, FontStyle.Regular);
      this.lblSalesAmt.Font = new Font("微軟正黑體", 12, FontStyle.Regular);
      if (width >= 1366)
      {
        this.lblLineNo.Text = objSalesDetail.LineNo.ToString();
        this.lblSalesPrice.Text = string.Format("{0}{1}", paySymbol.Length>1?"":paySymbol, string.Format("{0:0.###}", objSalesDetail.ShopSalesPrice));
        this.lblSalesQty.Text = string.Format("{0}/{1}", string.Format("{0:0.###}", objSalesDetail.SalesQty), objSalesDetail.UnitName);
        this.lblSalesAmt.Text = string.Format("{0}{1}", paySymbol.Length > 1 ? "" : paySymbol, string.Format("{0:0.###}", objSalesDetail.ShopSalesAmt));
        // Joins the line number and the name, then cuts the result at 25 characters. LineNo 3 with
        // a 40-character name gives "3." plus the first 23 name characters, then "..." and a
        // trailing space.
        string sValue = objSalesDetail.LineNo.ToString() + "."+ objSalesDetail.ItemName;
        if (sValue.Length > 25)
        {
          this.lblItemNameCode.Text = string.Format("{0} ", sValue.Substring(0, 25) + "...");
        }
        else
        {
          this.lblItemNameCode.Text = string.Format("{0}",  sValue);
        }
        if (objSalesDetail.SalesQty <= 0)
        {
          this.lblSalesQty.ForeColor = Color.Red;
          this.lblSalesAmt.ForeColor = Color.Red;
        }
      }
      else if (width >= 1280 && width < 1366)
      {
        this.lblLineNo.Text = objSalesDetail.LineNo.ToString();
        this.lblSalesPrice.Text = string.Format("{0}{1}", paySymbol.Length > 1 ? "" : paySymbol, string.Format("{0:0.###}", objSalesDetail.ShopSalesPrice));
        // In the 1280–1365 range the numeric labels switch to left alignment; wider screens keep
        // the designer's right alignment.
        this.lblSalesPrice.TextAlign = ContentAlignment.MiddleLeft;
        this.lblSalesQty.Text = string.Format("{0}/{1}", string.Format("{0:0.###}", objSalesDetail.SalesQty), objSalesDetail.UnitName);
        this.lblSalesQty.TextAlign = ContentAlignment.MiddleLeft;
        this.lblSalesAmt.Text = string.Format("{0}{1}", paySymbol.Length > 1 ? "" : paySymbol, string.Format("{0:0.###}", objSalesDetail.ShopSalesAmt));
        this.lblSalesAmt.TextAlign = ContentAlignment.MiddleLeft;
        string sValue = objSalesDetail.LineNo.ToString() + "." + objSalesDetail.ItemName;
        if (sValue.Length > 25)
        {
          this.lblItemNameCode.Text = string.Format("{0} ", sValue.Substring(0, 25) + "...");
        }
        else
        {
          this.lblItemNameCode.Text = string.Format("{0}", sValue);
        }
        if (objSalesDetail.SalesQty <= 0)
        {
          this.lblSalesQty.ForeColor = Color.Red;
          this.lblSalesAmt.ForeColor = Color.Red;
        }
      }
      else
      {
        this.lblLineNo.Text = objSalesDetail.LineNo.ToString();
        // On narrow screens the price label shows ShopSalesAmt, matching the total caption set in
        // the constructor, and it also turns red for a non-positive quantity.
        this.lblSalesPrice.Text = string.Format("{0}{1}", paySymbol.Length > 1 ? "" : paySymbol, string.Format("{0:0.###}", objSalesDetail.ShopSalesAmt));
        this.lblSalesQty.Text = string.Format("{0}/{1}", string.Format("{0:0.###}", objSalesDetail.SalesQty), objSalesDetail.UnitName);
        this.lblSalesAmt.Text = string.Format("{0}{1}", paySymbol.Length > 1 ? "" : paySymbol, string.Format("{0:0.###}", objSalesDetail.ShopSalesAmt));
        string sValue = objSalesDetail.LineNo.ToString() + "." + objSalesDetail.ItemName;
        if (sValue.Length > 25)
        {
          this.lblItemNameCode.Text = string.Format("{0} ", sValue.Substring(0, 25) + "...");
        }
        else
        {
          this.lblItemNameCode.Text = string.Format("{0}", sValue);
        }
        if (objSalesDetail.SalesQty <= 0)
        {
          this.lblSalesQty.ForeColor = Color.Red;
          this.lblSalesPrice.ForeColor = Color.Red;
          this.lblSalesAmt.ForeColor = Color.Red;
        }
      }

    }
    public void SetDataSource(DrasaRia.ItemManage.Entity.SalesDetailMaster objSalesDetail)
    {
      // A CloseItemTtlAmt of "1" hides the amount label; nothing in this class shows it again, so
      // the label stays hidden for the life of the row.
      if (SysConfig.GetInstance().SysINIData.CloseItemTtlAmt =="1")
      {
        this.lblSalesAmt.Visible = false;
      }
      if (objSalesDetail != null)
      {
        this.salesItem = objSalesDetail;
        loadData(objSalesDetail);
      }
      else
      {
        // Null clears the texts but keeps the previously stored salesItem.
        SetClearData();
      }

    }
    /// <summary>
    /// Changes the header captions only; Language is left as it is.
    /// </summary>
    public void SetEnglishTitel()
    {
      this.lblLineNo.Text = "No.";
      this.lblItemNameCode.Text = "PN";
      this.lblSalesAmt.Text = "TOTAL";
      this.lblSalesPrice.Text = "PRICE";
      this.lblSalesQty.Text = "QTY";
    }
    public void SetClearData()
    {
      this.lblLineNo.Text = string.Empty;
      this.lblItemNameCode.Text = string.Empty;
      this.lblSalesAmt.Text = string.Empty;
      this.lblSalesPrice.Text = string.Empty;
      this.lblSalesQty.Text = string.Empty;
    }
  }
}
