/*
 * Key and value fields that ApiClient signs and encodes. FormField holds the pair. FileField adds
 * a FileInfo and uses its file name as the value, which becomes the part's filename. ApiClient
 * tells StringField and FileField apart by exact type. FileInfo is this namespace's own
 * name-and-bytes holder, and inside Open.Yp.Util it takes precedence over System.IO.FileInfo.
 */
using System;

namespace Open.Yp.Util
{
    public class FormField
    {
        private string _key;
        private string _value;

        public FormField()
        {
			
        }

        public FormField(string key, string value) 
        {
            _key = key;
            _value = value;
        }

        public string getKey()
        {
            return _key;
        }

        public string getValue()
        {
            return _value;
        }

        public void setKey(string key)
        {
            _key = key;
        }

        public void setValue(string value)
        {
            _value = value;
        }
    }

    public class StringField : FormField
    {
        public StringField()
        {
        }

        public StringField(string key, string value)
            : base(key, value)
        {
        }
    }

    public class FileField : FormField
    {
        public FileInfo FileInfo { get; set; }

        public FileField()
        {
        }

        /// <summary>
        /// fileInfo must be non-null, since its FileName is read for the base constructor before
        /// this body runs.
        /// </summary>
        public FileField(string key, FileInfo fileInfo)
            : base(key, fileInfo.FileName)
        {
            FileInfo = fileInfo;
        }
    }

    public class FileInfo
    {
        public string FileName { get; set; }
        public Byte[] FileData { get; set; }

        public FileInfo()
        {
        }
    }


}
