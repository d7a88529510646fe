/*
 * Provides fixed sample data, taken from no server, in the shapes of an empty album list, a
 * 24-album list, a 16-image list and a storage quota. Each method builds new objects on every call
 * and caches nothing. The image folder is fetched from settings and written into the shared
 * strPath field just before that method builds its paths, so no call order is required. The album
 * list and the image list each block for one second before returning, and the empty list and the
 * quota return at once.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ImageViewerClient.GadgetModel.ConnectionHelper;
using ImageViewerClient.GadgetModel.ConnectionHelper.Container;
using ImageViewerClient.GadgetModel.Utility;
using log4net;
namespace ImageViewerClient.GadgetModel.DebugMode
{
    /// <summary>
    /// フィルター
    /// </summary>
    public class WipeContainer
    {
        /// <summary>ゼロフィルタ：アルバム一覧</summary>
        public AlbumListContainer[] zeroGetAlbumList()
        {
            // An empty array rather than null, so callers can test this "no albums" case without a
            // null check.
            List<AlbumListContainer> tmpList = new List<AlbumListContainer>();
            // Nothing is added to the list, so this gives a new array of length zero on every
            // call. It reads no settings and does not sleep, unlike GetAlbumList.
            return (tmpList.ToArray());
        }

        /// <summary>フィルタ：アルバム一覧</summary>
        public AlbumListContainer[] GetAlbumList()
        {
            // Builds 24 fixed sample albums in a fixed order. Nothing is read from the network;
            // only the image folder comes from settings.
            List<AlbumListContainer> tmpList = new List<AlbumListContainer>();
            // The settings object is fetched on every call rather than kept in a field. A folder
            // changed between two calls therefore shows up in the second result.
            SettingFilesValue tmpValue = SettingFilesValue.GetInstance;
            // The folder is joined to file names by plain string concatenation, so the setting
            // must end with a path separator. For example, "C:\img\" gives "C:\img\IMGP0708.jpg".
            strPath = tmpValue.DebugOffLinePhotoStragePath;

            // IMGP0708
            AlbumListContainer wkList = new AlbumListContainer();
            // Album ids are the strings "1" to "24", and each AlbumSortIndex is the id minus one.
            // Keep the two in step when adding or removing entries.
            wkList.AlbumId = "1";
            // The first ten names are the same base text followed by the id, so id "1" gives
            // "アルバム1". From id "11" on, the names no longer follow the ids.
            wkList.AlbumName = "アルバム1";
            // The indexes run from 0 to 23 with no gaps. Sorting by AlbumSortIndex therefore gives
            // back the same order in which the entries are added.
            wkList.AlbumSortIndex = 0;
            // The top-image file names for ids "1" to "16" are the ones, in the same order, that
            // GetAlbumImageList returns as image ids "1" to "16". Album n and image n share a
            // picture for n up to 16.
            wkList.AlbumTopImage = strPath + "IMGP0708.jpg";
            // Every one of the 24 albums has type "NORMAL". No other type value appears in this
            // data, so code that branches on album type takes only one branch with it.
            wkList.AlbumType = "NORMAL";
            // The date is computed from the clock at call time, so every album reports 30 days
            // before the current call and the value differs between calls.
            wkList.CreateDateTime = DateTime.Now.AddDays(-30);
            // Adding in this order sets each album's position in the returned array. That position
            // matches its sort index, since both come from the order of the blocks.
            tmpList.Add(wkList);


            // The blocks below repeat the first one with the next id, sort index and file. Each
            // block uses its own variable. If a copied block renames only the declaration, its
            // later lines change the previous album instead.
            AlbumListContainer wkList1 = new AlbumListContainer();
            wkList1.AlbumId = "2";
            wkList1.AlbumName = "アルバム2";
            wkList1.AlbumSortIndex = 1;
            wkList1.AlbumTopImage = strPath + "DSC_6066.jpg";
            wkList1.AlbumType = "NORMAL";
            // DateTime.Now is read again for each album. The 24 dates all lie about 30 days back
            // but can differ from each other by the time this method takes to run, so they are not
            // guaranteed to be equal.
            wkList1.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList1);

            AlbumListContainer wkList2 = new AlbumListContainer();
            wkList2.AlbumId = "3";
            wkList2.AlbumName = "アルバム3";
            wkList2.AlbumSortIndex = 2;
            wkList2.AlbumTopImage = strPath + "DSC_6132.jpg";
            wkList2.AlbumType = "NORMAL";
            wkList2.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList2);

            AlbumListContainer wkList3 = new AlbumListContainer();
            wkList3.AlbumId = "4";
            wkList3.AlbumName = "アルバム4";
            wkList3.AlbumSortIndex = 3;
            wkList3.AlbumTopImage = strPath + "DSC_6150.jpg";
            wkList3.AlbumType = "NORMAL";
            wkList3.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList3);

            AlbumListContainer wkList4 = new AlbumListContainer();
            wkList4.AlbumId = "5";
            wkList4.AlbumName = "アルバム5";
            wkList4.AlbumSortIndex = 4;
            wkList4.AlbumTopImage = strPath + "DSC_6193.jpg";
            wkList4.AlbumType = "NORMAL";
            wkList4.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList4);

            AlbumListContainer wkList5 = new AlbumListContainer();
            wkList5.AlbumId = "6";
            wkList5.AlbumName = "アルバム6";
            wkList5.AlbumSortIndex = 5;
            wkList5.AlbumTopImage = strPath + "DSC_6284.jpg";
            wkList5.AlbumType = "NORMAL";
            wkList5.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList5);

            AlbumListContainer wkList6 = new AlbumListContainer();
            wkList6.AlbumId = "7";
            wkList6.AlbumName = "アルバム7";
            wkList6.AlbumSortIndex = 6;
            wkList6.AlbumTopImage = strPath + "DSCF0106.jpg";
            wkList6.AlbumType = "NORMAL";
            wkList6.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList6);

            AlbumListContainer wkList7 = new AlbumListContainer();
            wkList7.AlbumId = "8";
            wkList7.AlbumName = "アルバム8";
            wkList7.AlbumSortIndex = 7;
            wkList7.AlbumTopImage = strPath + "DSCF0132.jpg";
            wkList7.AlbumType = "NORMAL";
            wkList7.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList7);

            AlbumListContainer wkList8 = new AlbumListContainer();
            wkList8.AlbumId = "9";
            wkList8.AlbumName = "アルバム9";
            wkList8.AlbumSortIndex = 8;
            wkList8.AlbumTopImage = strPath + "DSCF0260.jpg";
            wkList8.AlbumType = "NORMAL";
            wkList8.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList8);

            AlbumListContainer wkList9 = new AlbumListContainer();
            // This is the first two-digit id. Ids are strings, so an ordinal string sort puts "10"
            // before "2", while AlbumSortIndex puts it after. Code that sorts on AlbumId gets a
            // different order.
            wkList9.AlbumId = "10";
            wkList9.AlbumName = "アルバム10";
            wkList9.AlbumSortIndex = 9;
            wkList9.AlbumTopImage = strPath + "DSCF0290.jpg";
            wkList9.AlbumType = "NORMAL";
            wkList9.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList9);

            AlbumListContainer wkList10 = new AlbumListContainer();
            wkList10.AlbumId = "11";
            // Albums "11", "12" and "13" share the same name, so name-based logic meets
            // duplicates. Only AlbumId tells them apart.
            wkList10.AlbumName = "アルバム";
            // The sort index goes on being the id minus one here as well. Only the name breaks the
            // pattern from this album on.
            wkList10.AlbumSortIndex = 10;
            wkList10.AlbumTopImage = strPath + "DSCF0293.jpg";
            wkList10.AlbumType = "NORMAL";
            wkList10.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList10);

            AlbumListContainer wkList11 = new AlbumListContainer();
            wkList11.AlbumId = "12";
            wkList11.AlbumName = "アルバム";
            wkList11.AlbumSortIndex = 11;
            wkList11.AlbumTopImage = strPath + "DSCF0294.jpg";
            wkList11.AlbumType = "NORMAL";
            wkList11.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList11);

            AlbumListContainer wkList12 = new AlbumListContainer();
            wkList12.AlbumId = "13";
            wkList12.AlbumName = "アルバム";
            wkList12.AlbumSortIndex = 12;
            wkList12.AlbumTopImage = strPath + "DSCF0301.jpg";
            wkList12.AlbumType = "NORMAL";
            wkList12.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList12);

            AlbumListContainer wkList13 = new AlbumListContainer();
            wkList13.AlbumId = "14";
            // The names below mix full-width characters, symbols, digits and short and long
            // strings, so display code sees varied input.
            wkList13.AlbumName = "アルバム名_1";
            wkList13.AlbumSortIndex = 13;
            wkList13.AlbumTopImage = strPath + "DSCF0302.jpg";
            wkList13.AlbumType = "NORMAL";
            wkList13.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList13);

            AlbumListContainer wkList14 = new AlbumListContainer();
            wkList14.AlbumId = "15";
            wkList14.AlbumName = "ぽいうｙｔれｒｗｑ";
            wkList14.AlbumSortIndex = 14;
            wkList14.AlbumTopImage = strPath + "DSCF0372.jpg";
            wkList14.AlbumType = "NORMAL";
            wkList14.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList14);

            AlbumListContainer wkList15 = new AlbumListContainer();
            wkList15.AlbumId = "16";
            // At two characters, this is the shortest name in the list apart from the empty one
            // for id "21".
            wkList15.AlbumName = "o!";
            wkList15.AlbumSortIndex = 15;
            wkList15.AlbumTopImage = strPath + "DSCF0403.jpg";
            wkList15.AlbumType = "NORMAL";
            wkList15.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList15);

            AlbumListContainer wkList16 = new AlbumListContainer();
            wkList16.AlbumId = "17";
            wkList16.AlbumName = "TEST201104月！";
            wkList16.AlbumSortIndex = 16;
            // From here on the top images are not among the 16 files that GetAlbumImageList
            // returns. Albums "17" to "24" have covers that appear in no image-list result.
            wkList16.AlbumTopImage = strPath + "GP004_72A.jpg";
            wkList16.AlbumType = "NORMAL";
            wkList16.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList16);

            AlbumListContainer wkList17 = new AlbumListContainer();
            wkList17.AlbumId = "18";
            // A name made only of symbols, with no letters or digits, is among the inputs for
            // display and search code.
            wkList17.AlbumName = "@@@";
            wkList17.AlbumSortIndex = 17;
            wkList17.AlbumTopImage = strPath + "GP012_72A.jpg";
            wkList17.AlbumType = "NORMAL";
            wkList17.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList17);

            AlbumListContainer wkList18 = new AlbumListContainer();
            wkList18.AlbumId = "19";
            wkList18.AlbumName = "TESTUSERあああ#";
            wkList18.AlbumSortIndex = 18;
            wkList18.AlbumTopImage = strPath + "GP027_72A.jpg";
            wkList18.AlbumType = "NORMAL";
            wkList18.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList18);

            AlbumListContainer wkList19 = new AlbumListContainer();
            wkList19.AlbumId = "20";
            wkList19.AlbumName = "おおおおお";
            wkList19.AlbumSortIndex = 19;
            wkList19.AlbumTopImage = strPath + "GP056_72A.jpg";
            wkList19.AlbumType = "NORMAL";
            wkList19.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList19);

            AlbumListContainer wkList20 = new AlbumListContainer();
            wkList20.AlbumId = "21";
            // An empty album name is included on purpose as an edge case for display.
            wkList20.AlbumName = "";
            // The empty-named album sits at index 20 rather than at either end of the list. Code
            // that stops or fails on an empty name meets it partway through.
            wkList20.AlbumSortIndex = 20;
            wkList20.AlbumTopImage = strPath + "GP110_72A.jpg";
            wkList20.AlbumType = "NORMAL";
            wkList20.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList20);

            AlbumListContainer wkList21 = new AlbumListContainer();
            wkList21.AlbumId = "22";
            wkList21.AlbumName = "太陽";
            wkList21.AlbumSortIndex = 21;
            wkList21.AlbumTopImage = strPath + "GP133_72A.jpg";
            wkList21.AlbumType = "NORMAL";
            wkList21.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList21);

            AlbumListContainer wkList22 = new AlbumListContainer();
            wkList22.AlbumId = "23";
            wkList22.AlbumName = "テスト用アルバム";
            wkList22.AlbumSortIndex = 22;
            wkList22.AlbumTopImage = strPath + "GP135_72A.jpg";
            wkList22.AlbumType = "NORMAL";
            wkList22.CreateDateTime = DateTime.Now.AddDays(-30);
            tmpList.Add(wkList22);

            AlbumListContainer wkList23 = new AlbumListContainer();
            wkList23.AlbumId = "24";
            wkList23.AlbumName = "かかかかｋ";
            wkList23.AlbumSortIndex = 23;
            wkList23.AlbumTopImage = strPath + "GP191_72A.jpg";
            wkList23.AlbumType = "NORMAL";
            wkList23.CreateDateTime = DateTime.Now.AddDays(-30);
            // This is the last album, at index 23. The returned array has 24 entries, and the
            // largest sort index is one less than that count.
            tmpList.Add(wkList23);

            // Blocks the calling thread for one second before returning. A Windows Forms UI thread
            // calling this directly freezes for that time.
            System.Threading.Thread.Sleep(1000);
            // A new array is made from the list on each call. Callers can change it without
            // affecting later results.
            return (tmpList.ToArray());

	    }
	
        /// <summary>フィルター：アルバム画像一覧</summary>
        public AlbumImageListContainer[] GetAlbumImageList()
        {
            // Reloads the image folder on each call, so a changed setting takes effect the next
            // time this method is called.
            SettingFilesValue tmpValue = SettingFilesValue.GetInstance;
            strPath = tmpValue.DebugOffLinePhotoStragePath;

            // Returns the same 16 images whatever album is asked for. Their ids and file names are
            // the first 16 from the album list above.
            List<AlbumImageListContainer> tmpList = new List<AlbumImageListContainer>();
            // IMGP0708
            AlbumImageListContainer wkList = new AlbumImageListContainer();
            // Image ids are the strings "1" to "16", and ImageSortIndex is the id minus one. An
            // ordinal string sort of ids places "10" before "2" here too.
            wkList.ImageId = "1";
            wkList.ImageSortIndex = 0;
            // All three thumbnail sizes point at the same full file, so any size difference seen
            // on screen comes from scaling by the viewer.
            wkList.LargeThumbnailUrl = strPath + "IMGP0708.jpg";
            // Middle and small are set to the same path as large. All three fields of an entry are
            // equal strings, so code that tells sizes apart by URL sees no difference.
            wkList.MiddleThumbnailUrl = strPath + "IMGP0708.jpg";
            wkList.SmallThumbnailUrl = strPath + "IMGP0708.jpg";
            tmpList.Add(wkList);

            // The variable names here match the ids, so wkList2 holds id "2". In GetAlbumList,
            // wkList1 holds id "2". Blocks copied between the two methods shift by one.
            AlbumImageListContainer wkList2 = new AlbumImageListContainer();
            wkList2.ImageId = "2";
            wkList2.ImageSortIndex = 1;
            wkList2.LargeThumbnailUrl = strPath + "DSC_6066.jpg";
            wkList2.MiddleThumbnailUrl = strPath + "DSC_6066.jpg";
            wkList2.SmallThumbnailUrl = strPath + "DSC_6066.jpg";
            tmpList.Add(wkList2);

            AlbumImageListContainer wkList3 = new AlbumImageListContainer();
            wkList3.ImageId = "3";
            wkList3.ImageSortIndex = 2;
            wkList3.LargeThumbnailUrl = strPath + "DSC_6132.jpg";
            wkList3.MiddleThumbnailUrl = strPath + "DSC_6132.jpg";
            wkList3.SmallThumbnailUrl = strPath + "DSC_6132.jpg";
            tmpList.Add(wkList3);

            AlbumImageListContainer wkList4 = new AlbumImageListContainer();
            wkList4.ImageId = "4";
            wkList4.ImageSortIndex = 3;
            wkList4.LargeThumbnailUrl = strPath + "DSC_6150.jpg";
            wkList4.MiddleThumbnailUrl = strPath + "DSC_6150.jpg";
            wkList4.SmallThumbnailUrl = strPath + "DSC_6150.jpg";
            tmpList.Add(wkList4);

            AlbumImageListContainer wkList5 = new AlbumImageListContainer();
            wkList5.ImageId = "5";
            wkList5.ImageSortIndex = 4;
            wkList5.LargeThumbnailUrl = strPath + "DSC_6193.jpg";
            wkList5.MiddleThumbnailUrl = strPath + "DSC_6193.jpg";
            wkList5.SmallThumbnailUrl = strPath + "DSC_6193.jpg";
            tmpList.Add(wkList5);

            AlbumImageListContainer wkList6 = new AlbumImageListContainer();
            wkList6.ImageId = "6";
            wkList6.ImageSortIndex = 5;
            wkList6.LargeThumbnailUrl = strPath + "DSC_6284.jpg";
            wkList6.MiddleThumbnailUrl = strPath + "DSC_6284.jpg";
            wkList6.SmallThumbnailUrl = strPath + "DSC_6284.jpg";
            tmpList.Add(wkList6);

            AlbumImageListContainer wkList7 = new AlbumImageListContainer();
            wkList7.ImageId = "7";
            wkList7.ImageSortIndex = 6;
            wkList7.LargeThumbnailUrl = strPath + "DSCF0106.jpg";
            wkList7.MiddleThumbnailUrl = strPath + "DSCF0106.jpg";
            wkList7.SmallThumbnailUrl = strPath + "DSCF0106.jpg";
            tmpList.Add(wkList7);

            AlbumImageListContainer wkList8 = new AlbumImageListContainer();
            wkList8.ImageId = "8";
            wkList8.ImageSortIndex = 7;
            wkList8.LargeThumbnailUrl = strPath + "DSCF0132.jpg";
            wkList8.MiddleThumbnailUrl = strPath + "DSCF0132.jpg";
            wkList8.SmallThumbnailUrl = strPath + "DSCF0132.jpg";
            tmpList.Add(wkList8);

            AlbumImageListContainer wkList9 = new AlbumImageListContainer();
            wkList9.ImageId = "9";
            wkList9.ImageSortIndex = 8;
            wkList9.LargeThumbnailUrl = strPath + "DSCF0260.jpg";
            wkList9.MiddleThumbnailUrl = strPath + "DSCF0260.jpg";
            wkList9.SmallThumbnailUrl = strPath + "DSCF0260.jpg";
            tmpList.Add(wkList9);

            AlbumImageListContainer wkList10 = new AlbumImageListContainer();
            wkList10.ImageId = "10";
            wkList10.ImageSortIndex = 9;
            wkList10.LargeThumbnailUrl = strPath + "DSCF0290.jpg";
            wkList10.MiddleThumbnailUrl = strPath + "DSCF0290.jpg";
            wkList10.SmallThumbnailUrl = strPath + "DSCF0290.jpg";
            tmpList.Add(wkList10);

            AlbumImageListContainer wkList11 = new AlbumImageListContainer();
            wkList11.ImageId = "11";
            wkList11.ImageSortIndex = 10;
            wkList11.LargeThumbnailUrl = strPath + "DSCF0293.jpg";
            wkList11.MiddleThumbnailUrl = strPath + "DSCF0293.jpg";
            wkList11.SmallThumbnailUrl = strPath + "DSCF0293.jpg";
            tmpList.Add(wkList11);

            AlbumImageListContainer wkList12 = new AlbumImageListContainer();
            wkList12.ImageId = "12";
            wkList12.ImageSortIndex = 11;
            wkList12.LargeThumbnailUrl = strPath + "DSCF0294.jpg";
            wkList12.MiddleThumbnailUrl = strPath + "DSCF0294.jpg";
            wkList12.SmallThumbnailUrl = strPath + "DSCF0294.jpg";
            tmpList.Add(wkList12);

            AlbumImageListContainer wkList13 = new AlbumImageListContainer();
            wkList13.ImageId = "13";
            wkList13.ImageSortIndex = 12;
            wkList13.LargeThumbnailUrl = strPath + "DSCF0301.jpg";
            wkList13.MiddleThumbnailUrl = strPath + "DSCF0301.jpg";
            wkList13.SmallThumbnailUrl = strPath + "DSCF0301.jpg";
            tmpList.Add(wkList13);

            AlbumImageListContainer wkList14 = new AlbumImageListContainer();
            wkList14.ImageId = "14";
            wkList14.ImageSortIndex = 13;
            wkList14.LargeThumbnailUrl = strPath + "DSCF0302.jpg";
            wkList14.MiddleThumbnailUrl = strPath + "DSCF0302.jpg";
            wkList14.SmallThumbnailUrl = strPath + "DSCF0302.jpg";
            tmpList.Add(wkList14);

            AlbumImageListContainer wkList15 = new AlbumImageListContainer();
            wkList15.ImageId = "15";
            wkList15.ImageSortIndex = 14;
            wkList15.LargeThumbnailUrl = strPath + "DSCF0372.jpg";
            wkList15.MiddleThumbnailUrl = strPath + "DSCF0372.jpg";
            wkList15.SmallThumbnailUrl = strPath + "DSCF0372.jpg";
            tmpList.Add(wkList15);

            // This is the last image, id "16" at index 15. The returned array holds 16 entries,
            // with the folder's files from DSCF0403.jpg back to IMGP0708.jpg.
            AlbumImageListContainer wkList16 = new AlbumImageListContainer();
            wkList16.ImageId = "16";
            wkList16.ImageSortIndex = 15;
            wkList16.LargeThumbnailUrl = strPath + "DSCF0403.jpg";
            wkList16.MiddleThumbnailUrl = strPath + "DSCF0403.jpg";
            wkList16.SmallThumbnailUrl = strPath + "DSCF0403.jpg";
            tmpList.Add(wkList16);

            // The same one-second delay as the album list, done before returning.
            System.Threading.Thread.Sleep(1000);
            // Each call returns a new array of 16 new containers, so changes a caller makes do not
            // carry into the next call.
            return (tmpList.ToArray());
        }

        ///<summary>フィルター：ユーザ容量</summary>
        public UserCapacityContainer GetUserCapacity()
        {
            // The settings object is fetched here only to set strPath. The quota values below do
            // not depend on it.
            SettingFilesValue tmpValue = SettingFilesValue.GetInstance;
            // The path is loaded here but not used in building the quota result.
            strPath = tmpValue.DebugOffLinePhotoStragePath;
            // A new container is made on each call, so a caller that edits the quota does not
            // change what the next call returns.
            UserCapacityContainer tmpContainer = new UserCapacityContainer();
            //1.5Gbyte
            tmpContainer.StorageCapacity = 1610612736;

            //35.54Mbyte
            tmpContainer.StorageUsed = 37264972;
            // The two values give 1610612736 − 37264972 = 1573347764 bytes free. Usage is about
            // 2.3 percent of capacity, which keeps any quota warning based on a high share from
            // being reached.
            return (tmpContainer);
        }

        /// <summary>
        /// Shared by all methods and overwritten on each call. It is empty until one of the methods
        /// above has run.
        /// </summary>
        private string strPath = string.Empty;
    }
}
