/*
 * Holds an account's login name, password and store id, plus the login-screen image and merchant
 * logo URLs, as plain get/set properties with no validation.
 */
namespace DrasaRia.SysManage.Entity
{
	/// <summary>
	/// 账号
	/// </summary>
	public class UserMaster
	{
		#region Model
		private string _username;
		private string _password;
		private string _storeid;
		public string UserName
		{
			set{ _username=value;}
			get{return _username;}
		}
		public string Password
		{
			set{ _password=value;}
			get{return _password;}
		}
		/// <summary>
		/// 对应的店铺
		/// </summary>
		public string StoreId
		{
			set{ _storeid=value;}
			get{return _storeid;}
		}

        public string loginImgUrl { get; set; }//登录图片
        public string logoImgUrl { get; set; }//商户logo
		#endregion Model

	}
}
