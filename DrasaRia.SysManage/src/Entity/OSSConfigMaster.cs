/*
 * Holds object storage connection settings: endpoint, access key id and secret, bucket name, and
 * two free custom fields. Each property only reads and writes its backing field, with no defaults
 * or checks, so all values start null.
 */
namespace DrasaRia.SysManage.Entity
{
    public class OSSConfigMaster
    {
        private string _endpoint;

        /// <summary>
        /// OSS回调服务器地址
        /// </summary>
        public string Endpoint
        {
            get { return _endpoint; }
            set { _endpoint = value;}
        }
        private string _accessKeyId;

        /// <summary>
        /// OSS回调服务器密钥
        /// </summary>
        public string AccessKeyId
        {
            get { return _accessKeyId; }
            set { _accessKeyId = value;}
        }
        /// <summary>
        /// The secret that goes with AccessKeyId, kept as plain text in this object.
        /// </summary>
        private string _accessKeySecret;

        /// <summary>
        /// OSS回调服务器密钥
        /// </summary>
        public string AccessKeySecret
        {
            get { return _accessKeySecret; }
            set { _accessKeySecret = value;}
        }
        private string _Bucketname;

        public string Bucketname
        {
            get { return _Bucketname; }
            set { _Bucketname = value;}
        }
        /// <summary>
        /// Define1 and Define2 carry no fixed meaning here; the code that fills them decides what
        /// they hold.
        /// </summary>
        private string _Define1;

        /// <summary>
        /// 自定义1
        /// </summary>
        public string Define1
        {
            get { return _Define1; }
            set { _Define1 = value;}
        }
        private string _Define2;

        /// <summary>
        /// 自定义2
        /// </summary>
        public string Define2
        {
            get { return _Define2; }
            set { _Define2 = value;}
        }

    }
}
