/*
 * Holds a storage capacity and amount used, both longs starting at -1 until a caller sets them.
 */
namespace ImageViewerClient.GadgetModel.ConnectionHelper.Container
{
    public class UserCapacityContainer
    {
        /// <summary>
        /// -1 lets readers tell an unset figure from a real zero.
        /// </summary>
        private long storageCapacity = -1;

        private long storageUsed = -1;

        public long StorageCapacity
        {
            get { return storageCapacity; }
            set { storageCapacity = value; }
        }

        public long StorageUsed
        {
            get { return storageUsed; }
            set { storageUsed = value; }
        }

    }
}
