/*
 * Holds four values for one file record, namely an album id, a file string, a size and a creation
 * time, each exposed through a property that reads or writes its backing field with no checks or
 * conversion.
 */
using System;

namespace ImageViewerClient.GadgetModel.Common
{
    public class UnUpLoadFile
    {
        /// <summary>
        /// Both string fields stay null until set, since no constructor assigns them.
        /// </summary>
        private string albumId;
        private string upLoadFile;
        private long fileSize;
        private DateTime createDateTime;

        public string AlbumId
        {
            get
            {
                return albumId;
            }
            set
            {
                albumId = value;
            }
        }

        public string UpLoadFile
        {
            get
            {
                return upLoadFile;
            }
            set
            {
                upLoadFile = value;
            }
        }

        public long FileSize
        {
            get
            {
                return fileSize;
            }
            // Any long is stored as given, including zero or negative values.
            set
            {
                fileSize = value;
            }
        }

        public DateTime CreateDateTime
        {
            get
            {
                return createDateTime;
            }
            // The value is kept as passed.
            set
            {
                createDateTime = value;
            }
        }
    }
}
