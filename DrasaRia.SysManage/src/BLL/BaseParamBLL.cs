/*
 * Maps store parameter rows onto settings objects by reflection, and maps settings objects back
 * into rows. GetModelByParam matches each row's ParamKey to a public writable property, ignoring
 * case, and uses only rows whose ParamType matches the object's own ParamType property when it has
 * one. GetParamList does the reverse, producing one row per readable, writable property of a
 * supported type. ConvertValue defines the supported types in both directions: string, int, long,
 * decimal, bool and enums. Bools are written as "1"/"0" and enums as their integer value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// 把门店参数（POS_StoreParam）转换为各参数配置对象：参数Key与对象属性同名，
    /// 对象有 ParamType 时只取该类型下的参数
    /// </summary>
    public class BaseParamBLL
    {
        /// <summary>
        /// Created on the first GetInstance call and reused afterwards.
        /// </summary>
        private static BaseParamBLL instance;

        private BaseParamBLL() { }

        public static BaseParamBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new BaseParamBLL();
            }
            return instance;
        }

        public AdvanceSetting GetAdvanceSetting(List<ParamMaster> lst)
        {
            return GetModelByParam<AdvanceSetting>(lst);
        }

        public BaseParamMaster GetBaseParamModelByParam(List<ParamMaster> lst)
        {
            return GetModelByParam<BaseParamMaster>(lst);
        }

        public ItemCodeMaster GetItemCodeModelByParam(List<ParamMaster> lst)
        {
            return GetModelByParam<ItemCodeMaster>(lst);
        }

        public SelfNumMaster GetSelfNumModelByParam(List<ParamMaster> lst)
        {
            return GetModelByParam<SelfNumMaster>(lst);
        }

        public ScreenAdsTunOffMaster GetScreenAdsTunOffModelByParam(List<ParamMaster> lst)
        {
            return GetModelByParam<ScreenAdsTunOffMaster>(lst);
        }

        public StockflowMaster GetStockflowByParam(List<ParamMaster> lst)
        {
            return GetModelByParam<StockflowMaster>(lst);
        }

        public InvoiceMaster GetInvoiceByParam(List<ParamMaster> lst)
        {
            return GetModelByParam<InvoiceMaster>(lst);
        }

        /// <summary>
        /// 按参数Key填充对象同名的可写属性（Key不区分大小写），未给出的属性保持默认值
        /// </summary>
        public static T GetModelByParam<T>(List<ParamMaster> lst) where T : new()
        {
            T model = new T();
            // A null or empty list yields an object with only its default property values.
            if (lst == null || lst.Count <= 0)
            {
                return model;
            }
            // Read from a freshly constructed model, so the filter is the ParamType default set by
            // T itself. When T has no such property, or it is null, rows of every type are
            // applied.
            string paramType = GetParamType(model);
            foreach (ParamMaster objParam in lst)
            {
                // The comparison ignores case. A row whose ParamType is null is skipped whenever a
                // filter is in force.
                if (paramType != null && string.Compare(objParam.ParamType, paramType, true) != 0)
                {
                    continue;
                }
                // A null ParamKey becomes "", which matches no property. Non-public, static and
                // read-only properties are never set.
                PropertyInfo prop = typeof(T).GetProperty(objParam.ParamKey ?? "", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (prop == null || !prop.CanWrite)
                {
                    continue;
                }
                // A null value means the property type is unsupported, so that property keeps its
                // default. When several rows share a key, the last one applied wins. For example,
                // ParamValue "Y" on a bool property becomes true.
                object value = ConvertValue(objParam.ParamValue, prop.PropertyType);
                if (value != null)
                {
                    prop.SetValue(model, value, null);
                }
            }
            return model;
        }

        /// <summary>
        /// 把对象的可写属性生成参数列表（ParamType 取对象的 ParamType）
        /// </summary>
        public static List<ParamMaster> GetParamList(object model, string lastUpdateBy, string storeId)
        {
            List<ParamMaster> lst = new List<ParamMaster>();
            // If ParamType is itself a public, readable and writable string property, it is
            // emitted as a row too, because the filter below drops only unsupported types.
            string paramType = GetParamType(model);
            foreach (PropertyInfo prop in model.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Converting "" serves as a type test. It is non-null for string, int, long,
                // decimal, bool and any enum, and null for all other types, so those properties
                // are skipped.
                if (!prop.CanWrite || !prop.CanRead || ConvertValue("", prop.PropertyType) == null)
                {
                    continue;
                }
                object value = prop.GetValue(model, null);
                ParamMaster param = new ParamMaster();
                param.StoreId = storeId;
                param.ParamType = paramType;
                param.ParamKey = prop.Name;
                // Bools become "1"/"0", enums become their underlying number (an enum value of 3
                // gives "3"), and a null value becomes "".
                param.ParamValue = value is bool ? ((bool)value ? "1" : "0") : value is Enum ? Convert.ToInt32(value).ToString() : (value ?? "").ToString();
                param.LastUpdateBy = lastUpdateBy;
                lst.Add(param);
            }
            return lst;
        }

        private static string GetParamType(object model)
        {
            PropertyInfo prop = model.GetType().GetProperty("ParamType");
            // Returns null when the object has no ParamType property or its value is not a string.
            return prop == null ? null : prop.GetValue(model, null) as string;
        }

        /// <summary>
        /// 参数值转为属性类型；布尔值 "1"、"Y"、"true" 为真；不支持的类型返回 null
        /// </summary>
        private static object ConvertValue(string value, Type type)
        {
            if (type == typeof(string)) return value ?? "";
            if (type == typeof(int)) return DataParse.GetInt(value);
            if (type == typeof(long)) return DataParse.GetInt64(value);
            if (type == typeof(decimal)) return DataParse.GetDecimal(value);
            if (type == typeof(bool))
                return value == "1" || string.Compare(value, "Y", true) == 0 || string.Compare(value, "true", true) == 0;
            if (type.IsEnum)
            {
                int n;
                // Numeric text goes through Enum.ToObject, which also accepts numbers that no enum
                // member defines.
                if (int.TryParse(value, out n)) return Enum.ToObject(type, n);
                // Name lookup in Enum.IsDefined is case-sensitive. Undefined names and null fall
                // back to the enum's zero value.
                return Enum.IsDefined(type, value ?? "") ? Enum.Parse(type, value) : Activator.CreateInstance(type);
            }
            // This null is the "unsupported type" signal that both callers check.
            return null;
        }
    }
}
