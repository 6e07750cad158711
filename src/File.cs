/*
 * Wraps one text file path and its whole content, held as a string and read and written with
 * Encoding.Default. The path constructor creates an empty file when none exists and then loads it
 * into FileData. Update writes FileData back, while WriteData writes given text without touching
 * FileData. Failures are caught, their message is kept in ErrorMessage, and they are reported as
 * false or null.
 */
using System;
using System.Text;
using System.IO;

namespace D_Manager
{
    /// <summary>
    /// Inside this namespace the name File means this class, which is why every framework file call
    /// is written as System.IO.File.
    /// </summary>
    public class File
    {
        string strErrorMsg;
        string strFilePath;
        string strFileData;

        public File()
        {
            strErrorMsg = "";
            strFilePath = "";
            strFileData = "";
        }

        public File(string FilePath)
        {
            strErrorMsg = "";
            strFilePath = FilePath;
            // The stream from Create is closed at once so the following read can open the file.
            if (!System.IO.File.Exists(strFilePath)) System.IO.File.Create(strFilePath).Close();
            strFileData = GetFileData();
        }
        
        public string FilePath
        {
            get { return strFilePath; }
            set { strFilePath = value; }
        }
        public string FileData
        {
            get { return strFileData; }
            set { strFileData = value; }
        }
        public string ErrorMessage
        {
            get { return strErrorMsg; }
            set { strErrorMsg = value; }
        }

        public bool Update()
        {
            try
            {
                if(!System.IO.File.Exists(strFilePath)) System.IO.File.Create(strFilePath).Close();
                System.IO.File.WriteAllText(this.strFilePath, this.strFileData,
                    System.Text.Encoding.Default);
                return true;
            }
            catch (Exception e)
            {
                this.strErrorMsg = e.Message;
                return false;
            }
        }
        protected string GetFileData()
        {
            try
            {
                if(System.IO.File.Exists(strFilePath))
                    return System.IO.File.ReadAllText(this.strFilePath, System.Text.Encoding.Default);
                // A missing file and a caught exception both yield null, so FileData can be null
                // after the path constructor.
                return null;
            }
            catch (Exception e)
            {
                this.strErrorMsg = e.Message;
                return null;
            }
        }
        protected bool WriteData(string contents)
        {
            try
            {
                if(!System.IO.File.Exists(strFilePath)) System.IO.File.Create(strFilePath).Close();
                System.IO.File.WriteAllText(this.strFilePath, contents, System.Text.Encoding.Default);
                return true;
            }
            catch (Exception e)
            {
                this.strErrorMsg = e.Message;
                return false;
            }
        }
        protected bool Create()
        {
            if (!System.IO.File.Exists(this.FilePath))
            {
                try
                {
                    Stream strm = System.IO.File.Create(this.FilePath);
                    strm.Close();
                    return true;
                }
                catch (Exception e)
                {
                    this.ErrorMessage = e.Message;
                    return false;
                }
            }
            // false covers both an existing file and a failed create; ErrorMessage is set only in
            // the second case.
            return false;
        }
    }
}
