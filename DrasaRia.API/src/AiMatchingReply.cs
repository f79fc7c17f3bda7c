/*
 * Holds two unrelated types: Foods, a bindable item whose setters store a value and then notify
 * through the NotifyPropertyObject base, and AiMatchingReply, the JSON reply to an AI matching
 * request. The reply echoes the request and adds a match index, an identify ID and the candidate
 * PLUs as PluInfo items, not Foods.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace DrasaRia.API
{
	/// <summary>
	/// Foods has no JSON attributes, so a Newtonsoft serializer writes its public properties under
	/// their C# names; the [Serializable] mark serves other serializers.
	/// </summary>
	[Serializable]
	public class Foods : NotifyPropertyObject
	{
		private long _AiMatchID;

		private long _TargetID;

		private int _width;

		private int _height;

		private int _y;

		private int _x;

		private string _foodsId;

		private string _foodsName;

		private double _foodsPrice;

		private bool _foodsSelect;

		/// <summary>
		/// Each setter assigns and then calls OnPropertyChanged with no equality check, so
		/// assigning the same value still sends a change notice.
		/// </summary>
		public long AiMatchID
		{
			get
			{
				return this._AiMatchID;
			}
			set
			{
				this._AiMatchID = value;
				// The string passed must match the property name exactly, or listeners bound to
				// this property never see the change.
				base.OnPropertyChanged("AiMatchID");
			}
		}

		public long TargetID
		{
			get
			{
				return this._TargetID;
			}
			set
			{
				this._TargetID = value;
				base.OnPropertyChanged("TargetID");
			}
		}

		public int Width
		{
			get
			{
				return this._width;
			}
			set
			{
				this._width = value;
				base.OnPropertyChanged("Width");
			}
		}

		public int Height
		{
			get
			{
				return this._height;
			}
			set
			{
				this._height = value;
				base.OnPropertyChanged("Height");
			}
		}

		public int Y
		{
			get
			{
				return this._y;
			}
			set
			{
				this._y = value;
				base.OnPropertyChanged("Y");
			}
		}

		public int X
		{
			get
			{
				return this._x;
			}
			set
			{
				this._x = value;
				base.OnPropertyChanged("X");
			}
		}

		public string FoodsId
		{
			get
			{
				return this._foodsId;
			}
			set
			{
				this._foodsId = value;
				base.OnPropertyChanged("FoodsId");
			}
		}

		public string FoodsName
		{
			get
			{
				return this._foodsName;
			}
			set
			{
				this._foodsName = value;
				base.OnPropertyChanged("FoodsName");
			}
		}

		public double FoodsPrice
		{
			get
			{
				return this._foodsPrice;
			}
			set
			{
				this._foodsPrice = value;
				base.OnPropertyChanged("FoodsPrice");
			}
		}

		public bool FoodsSelect
		{
			get
			{
				return this._foodsSelect;
			}
			set
			{
				this._foodsSelect = value;
				base.OnPropertyChanged("FoodsSelect");
			}
		}
	}

	/// <summary>
	/// None of the members has an initializer, so a reply without "pluList" or "aiMatchingRequest"
	/// reads back with those properties null, not empty.
	/// </summary>
	public class AiMatchingReply
    {
        /// <summary>
        /// 执行结果状态
        /// </summary>
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        /// <summary>
        /// AI匹配请求信息
        /// </summary>
        [JsonProperty("aiMatchingRequest", NullValueHandling = NullValueHandling.Ignore)]
        public AiMatchingRequest AiMatchingRequest { get; set; }

        /// <summary>
        /// 匹配索引
        /// </summary>
        [JsonProperty("matchIndex", NullValueHandling = NullValueHandling.Ignore)]
        public long MatchIndex { get; set; }

        /// <summary>
        /// 识别ID
        /// </summary>
        [JsonProperty("identifyID", NullValueHandling = NullValueHandling.Ignore)]
        public long IdentifyID { get; set; }

        /// <summary>
        /// PLU列表
        /// </summary>
        [JsonProperty("pluList", NullValueHandling = NullValueHandling.Ignore)]
        public List<PluInfo> PluList { get; set; }

        public override string ToString()
        {
            return this.ToJson();
        }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, ConverterJSON.Settings);
        }

        /// <summary>
        /// MatchIndex and IdentifyID are longs, so missing keys read back as 0, which cannot be
        /// told apart from a real 0.
        /// </summary>
        public static AiMatchingReply FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<AiMatchingReply>(jsonStr, ConverterJSON.Settings);
        }

    }
}
