/*
 * Holds one site map as a plain record: a name and description, the map's physical size, the
 * background image's file path and pixel size, and two counts of linked tags and readers. Every
 * property only reads or writes its backing field, so nothing is checked, derived or kept in step
 * here. Whatever code fills the object decides what the values mean.
 */
using System;

namespace DataEntity
{
    public class Map
    {
        private Int32 _id;                          //地图ID
        private string _name;                       //地图名
        /// <summary>
        /// The physical size is a float while the image size below is UInt32, so the two scales are
        /// separate and this class never converts between them.
        /// </summary>
        private float _mWidth;                      //物理宽度
        private float _mHeight;                     //物理高度
        private string _path;                       //背景图片路径
        private UInt32 _width;                      //背景图片宽度
        private UInt32 _height;                     //背景图片高度
        private string _desc;                       //地图描述
        private int _lableCnt;                      //已关联目标标签数量
        private int _readerCnt;                     //已关联目标基站数量

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public float MWidth
        {
            get { return _mWidth; }
            set { _mWidth = value; }
        }
        public float MHeight
        {
            get { return _mHeight; }
            set { _mHeight = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }
        public UInt32 Width
        {
            get { return _width; }
            set { _width = value; }
        }
        public UInt32 Height
        {
            get { return _height; }
            set { _height = value; }
        }
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        public int LableCnt
        {
            get { return _lableCnt; }
            set { _lableCnt = value; }
        }

        public int ReaderCnt
        {
            get { return _readerCnt; }
            set { _readerCnt = value; }
        }
    }
}
