/*
 * Data shapes for XmlSerializer: a device list, a command, a task, and the item (PLU) data that
 * goes to the scales. [XmlElement] on a list writes each entry as a repeated element directly
 * under the parent, with no wrapper. [XmlAttribute] and [XmlText] put values into attributes and
 * element text. Initializer defaults such as "Network", "2", the data file names, "CNY" and "zho"
 * stay in place whenever a caller leaves them alone. DeviceList is a flat form of the same device
 * fields, and its brand code "3" is the code that BarCodeSetData.BrandName shows with the default
 * name given here.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace DrasaRia.Common
{
    public class Devices
    {        
        /// <summary>
        /// Each Scales entry becomes its own &lt;Scale&gt; element directly under &lt;Devices&gt;.
        /// </summary>
        [XmlElement]   //元素
        public List<Scales> Scale { get; set; }
    }
    public class Scales
    {
        public string DeviceID { get; set; }

        public string ScaleNo { get; set; }

        public string ScaleType { get; set; }

        public string ConnectType { get; set; }= "Network";

        public string DecimalDigits { get; set; } = "2";

        public string DataFile { get; set; } = "Command1.xml";

        /// <summary>
        /// Nested as &lt;ConnectParams&gt;&lt;NetworkParams Type="Network" Address="…" Port="…"
        /// /&gt;&lt;/ConnectParams&gt;, because all three NetworkParam values are attributes.
        /// </summary>
        public ConnectParam ConnectParams { get; set; }
    }
    public class ConnectParam
    {
        public NetworkParam NetworkParams { get; set; }
    }
    public class NetworkParam
    {
        [XmlAttribute]   //属性
        public string Type { get; set; } = "Network";

        [XmlAttribute]
        public string Address { get; set; }

        [XmlAttribute]
        public string Port { get; set; }
    }
    public class DeviceList
    {
        public string DeviceID { get; set; }

        public string ScaleNo { get; set; }

        public string Brand { get; set; } = "3";

        public string BrandName { get; set; }= "托利多";

        public string ScaleType { get; set; }

        public string Address { get; set; }

        public string Port { get; set; }

        public string Type { get; set; } = "Network";

        public string ConnectType { get; set; } = "Network";

        public string DecimalDigits { get; set; } = "2";

        public string DataFile { get; set; } = "Command1.xml";

    }
    public class Commands
    {
        /// <summary>
        /// A single &lt;Command&gt; element, so each Commands document carries exactly one command.
        /// </summary>
        [XmlElement]   //元素
        public Command Command { get; set; }
    }

    public class Command
    {
        public string Control { get; set; } = "Update";

        public string DataFile { get; set; } = "Data1.xml";

        public string CommandText { get; set; }

        public string CommandID { get; set; }

        /// <summary>
        /// Written as "true" or "false", and always present, because bool is a value type.
        /// </summary>
        public bool ClearData { get; set; }
    }
    public class MTTask
    {
        public string TaskType { get; set; } = "0";

        public string TaskID { get; set; }

        public string DataFile { get; set; } ="DeviceList.xml";
    }
    /// <summary>
    /// XmlType renames the element, so a serialized DataItem root comes out as &lt;Data&gt;, with
    /// one &lt;Item&gt; element per GoodItem.
    /// </summary>
    [XmlType("Data")]
    public class DataItem
    {
        [XmlElement]   //元素
        public List<GoodItem> Item { get; set; }
    }
    public class GoodItem
    {
        /// <summary>
        /// Null object properties such as Barcodes are left out of the output. Int, bool and
        /// decimal properties are always written, so an unset PLU still appears as
        /// &lt;PLU&gt;0&lt;/PLU&gt;.
        /// </summary>
        public int PLU { get; set; }

        public int DepartmentID { get; set; }

        public AlternativeItems AlternativeItemIDs { get; set; }

        public Descriptionss Descriptions { get; set; }

        public Category CategoryIDs { get; set; }

        public int ItemGroupID { get; set; }

        public Tare Tares { get; set; }

        public GoodPrices ItemPrices { get; set; }

        public Taxe Taxes { get; set; }

        public Date Dates { get; set; }

        public bool TraceabilityFlag { get; set; }

        public LabelFormats LabelFormats { get; set; }

        public BarCode Barcodes { get; set; }

        public FixedQuantitys FixedQuantity { get; set; }

        public string ItemCode { get; set; }

        public string ItemName { get; set; }

        public string ItemAdjunct { get; set; }

        public string MeasureFlag { get; set; }

        public decimal RetailPrice { get; set; }

        public string IngrCode { get; set; }

        public string ItemSpec { get; set; }

        public string ElecPLU { get; set; }

        public decimal ValidityDays { get; set; }

        public string Remark { get; set; }

        public string PlaceOrigin { get; set; }

    }
    public class AlternativeItems
    {
        public string AlternativeItemID { get; set; }
    }

    public class Descriptionss
    {
        [XmlElement]   //元素
        public List<Description> Description { get; set; }
    }
    public class Description
    {
        [XmlAttribute]
        public int ID { get; set; }

        [XmlAttribute]
        public string Type { get; set; }

        /// <summary>
        /// An entry serializes as &lt;Description ID="1" Type="…" Language="zho"
        /// Index="0"&gt;text&lt;/Description&gt;, with Text as the element content.
        /// </summary>
        [XmlAttribute]
        public string Language { get; set; }= "zho";

        [XmlAttribute]
        public string Index { get; set; }= "0";

        [XmlText]
        public string Text { get; set; }

    }

    public class GoodPrices
    {
        [XmlElement]
        public List<ItemPrice> ItemPrice { get; set; }
    }

    public class ItemPrice
    {
        [XmlAttribute]
        public int Index { get; set; }

        [XmlAttribute]
        public string UnitOfMeasureCode { get; set; }

        [XmlAttribute]
        public bool PriceOverrideFlag { get; set; }

        [XmlAttribute]
        public bool DiscountFlag { get; set; }

        [XmlAttribute]
        public int Quantity { get; set; }

        [XmlAttribute]
        public string Currency { get; set; } = "CNY";

        /// <summary>
        /// The price is the element text, e.g. &lt;ItemPrice Index="0" …
        /// Currency="CNY"&gt;12.5&lt;/ItemPrice&gt;. XmlSerializer writes it culture-invariantly,
        /// with a dot as the decimal separator.
        /// </summary>
        [XmlText]
        public decimal Value { get; set; }
    }
    public class LabelFormats
    {
        [XmlElement]
        public List<LabelFormat> LabelFormatID { get; set; }
    }
    public class LabelFormat
    {
        [XmlAttribute]
        public int Index { get; set; }

        /// <summary>
        /// Inside LabelFormats, each entry is named after the list property, e.g. &lt;LabelFormatID
        /// Index="0"&gt;3&lt;/LabelFormatID&gt;.
        /// </summary>
        [XmlText]
        public int LabelFormatID { get; set; }

    }

    public class Category
    {
        public int CategoryID { get; set; }
    }
    public class Tare
    {
        public int TareID { get; set; }
    }
    public class Taxe
    {
        /// <summary>
        /// Defaults to tax rule 1, so every item carries a rule unless the caller changes it.
        /// </summary>
        public int TaxRuleID { get; set; } = 1;
    }
    public class BarCode
    {
        /// <summary>
        /// Defaults to barcode 2, so every item carries a barcode ID unless the caller changes it.
        /// </summary>
        public int BarcodeID { get; set; } = 2;
    }
    public class Date
    {
        /// <summary>
        /// Each DateOffsets entry has no members, so it would serialize as an empty &lt;DateOffset
        /// /&gt; element.
        /// </summary>
        [XmlElement]      
        public List<DateOffsets> DateOffset { get; set; }
    }
    /// <summary>
    /// No caller fills the date offsets or the fixed quantity, so they stay null and the
    /// serializer leaves their elements out.
    /// </summary>
    public class DateOffsets
    {
    }
    public class FixedQuantitys
    {
    }
}
