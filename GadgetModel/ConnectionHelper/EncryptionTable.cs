namespace ImageViewerClient.GadgetModel.ConnectionHelper
{
    /// <summary>
    /// UpHelperパスワード暗号化用の変換テーブル
    /// Each entry is a 64-character alphabet for the Base64-like encoding of the encrypted
    /// password; its index is sent to the upload server as "tableNo".
    /// </summary>
    public class EncryptionTable
    {
        public string[] TABLE = {
            "KUMfy3T4rtAVBQIWL21qYdShecx9soRwm7+nOHkzujvP5abFCNg6lXGi0ED/ZJ8p",
            "jGQYN7D1iX6A3pRMewnBd0r4Ibl2OZv5WoUtCqzJ8KagHEmSc/Vfh+kF9xsLyPTu",
            "CXnpzP0D/dsHU8GVM4lBvhue5gTixNEkSQo7AmwqL9JOYrWat12bIRj+cKFf36Zy",
            "MK8yg2pcUOD0SblIC6sZR1Lzh9wjuaPvV5xFTtrdfqHe4mWQo7Y3NEBnX+iJkA/G"
        };
    }
}
