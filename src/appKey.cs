using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace NewInfoCenterApp
{
    /// <summary>
    /// Builds a key request for this machine and checks a key file against the hashed volume serial
    /// number and the current local date.
    /// </summary>
    class appKey
    {
        public const int SHA_DIGEST_LENGTH = 20;
        public const int MAX_ID_LENGTH = 80;
        public const int MAX_LINE_LENGTH = 81;
        public const int MAX_MONTH_LENGTH = 10;
        public const int MAX_YEAR_LENGTH = 5;
        public const int FOREVER_LENGTH = 8;
        public const int SCRATCH_LENGTH = 81;


        #region Imports
        
        /// <summary>
        /// This is a Win32 BOOL result, where zero means the call failed.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
        extern static long GetVolumeInformation(
                string PathName,
                StringBuilder VolumeNameBuffer,
                UInt32 VolumeNameSize,
                ref UInt32 VolumeSerialNumber,
                ref UInt32 MaximumComponentLength,
                ref UInt32 FileSystemFlags,
                StringBuilder FileSystemNameBuffer,
                UInt32 FileSystemNameSize);
        #endregion

        /// <summary>
        /// Takes a line of text out of a file and terminates it at any of the 
        /// chars in term_chars
        /// </summary>
        /// <param name="s"></param>
        /// <param name="term_chars"></param>
        /// <returns></returns>
        static private string terminate(string s, string term_chars)
        {
            // The round trip through ASCII turns any non-ASCII terminator into '?'.
            byte[] term_bytes = Encoding.ASCII.GetBytes(term_chars);
            char[] term_array = Encoding.ASCII.GetChars(term_bytes);
            // IndexOfAny returns -1 when no terminator is present, and Substring(0, -1) throws
            // ArgumentOutOfRangeException, so the line must contain at least one terminator.
            string ret = s.Substring(0, s.IndexOfAny(term_array));
            return ret;

        }

        /// <summary>
        /// Gets the volume serial number of the drive holding the local
        /// application data folder, as a decimal string
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        static private bool computer_id(out string id)
        {
            // Get the root folder of the drive
            id = "";
            String accessPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Takes the drive root, such as "C:\". A path shorter than three characters throws
            // here.
            String rootName = accessPath.Substring(0, 3);

            UInt32 serialnum = 0;
            UInt32 maxlength = 0;
            StringBuilder VolNameBuf = new StringBuilder(256);
            UInt32 volflags = 0;
            StringBuilder filesysnamebuf = new StringBuilder(256);
            if (GetVolumeInformation(rootName, VolNameBuf, (uint)VolNameBuf.Capacity, ref serialnum, ref maxlength, ref volflags, filesysnamebuf, (uint)filesysnamebuf.Capacity) == 0)
                return false;
            else
            {
                // The serial is written as unsigned decimal with no padding, so 0x1234ABCD becomes
                // "305441741". The id follows the volume, not the machine name.
                id = serialnum.ToString();
                return true;
            }
        } // computer_id


        /// <summary>
        /// Takes in a month number and year and returns the month key
        /// string used in the app-key hash
        /// </summary>
        /// <param name="month"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        static private string appkey_format_month(int month, int year)
        {
            // There is no zero padding, so month 3 gives "3 " followed by the year. The result
            // changes at each month boundary of the local clock.
            string ret = string.Format("{0} {1}", month, year);

            return ret;
        }// appkey_format_month


        /// <summary>
        /// Returns appropriate string for app-key encryption algorithm
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        static private string appkey_format_year(int year)
        {
            string ret = string.Format("{0}", year);
            return ret;
        }//appkey_format_year


        /// <summary>
        /// Returns appropriate string for app-key encryption algorithm
        /// </summary>
        /// <returns></returns>
        static private string appkey_format_forever()
        {
            string ret = "forever";
            return ret;
        }// appkey_format_forever


        /// <summary>
        /// Converts a ByteArray to a string of 2-digit hex digits
        /// </summary>
        /// <param name="ba"></param>
        /// <returns></returns>
        static private string ByteArrayToString(byte[] ba)
        {
            StringBuilder sb = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                sb.AppendFormat("{0:x2}", b);

            return sb.ToString();
        }

         
        /// <summary>
        /// Generates the SHA256 hash based on concatenating all the strings in the array
        /// </summary>
        /// <param name="keys"></param>
        /// <param name="num_keys"></param>
        /// <returns></returns>
        static private string generate_hash(string[] keys, int num_keys)
        {
            string ret = "";
            // Concatenate the strings
            string concat_strings = "";
            // Parts are joined with no separator, so {"ab","c"} and {"a","bc"} hash alike.
            // num_keys must not exceed keys.Length, and a null entry adds nothing. ASCII encoding
            // turns non-ASCII characters into '?', so inputs that differ only there share a hash.
            for (int i = 0; i < num_keys; i++)
                concat_strings += keys[i];

            // Encode the strings
            byte[] plainTextBytes = Encoding.ASCII.GetBytes(concat_strings);
            byte[] hash;

            using (SHA256 sha = SHA256.Create())
            {
                hash = sha.ComputeHash(plainTextBytes);
            }

            ret = ByteArrayToString(hash);
           
            return ret;
        } // generate_hash


        /// <summary>
        /// Processes an application key file: the first line together with the
        /// hashed computer id and the current month, the current year or the
        /// forever key is hashed, and any remaining line of the file that matches
        /// one of these hashes makes the key valid.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        static public bool validate(string filename)
        {
            // A missing file or any read error returns false rather than throwing.
            if (!File.Exists(filename))
                return false;
            string comp_id;
            string hashed_comp_id;
            string hashed_month_key;
            string hashed_year_key;
            string hashed_forever_key;
            string[] strings = new string[5];
            // Now is read once, so all three date keys come from the same instant even if the
            // month or year rolls over during the check.
            DateTime time_struct = DateTime.Now;
            bool match_found=false;

            StreamReader sr = new StreamReader(filename);
            try
            {
                strings[0] = sr.ReadLine();
                // Lines two to five are read only to move past them, so hash lines are expected
                // from line six on. If the file is shorter, ReadLine returns null and strings[0]
                // then adds nothing to the hash.
                string terminate_date = sr.ReadLine();
                string company_code = sr.ReadLine();
                string prog_check = sr.ReadLine();
                string key_id = sr.ReadLine(); // blank
            }
            catch
            {
                sr.Close();
                return false; 
            }
            if (!computer_id(out comp_id))
            {
                sr.Close();
                return false;
            }
            // Hash of the computer id
            string[] temp_array = new string[1] { comp_id };
            hashed_comp_id = generate_hash(temp_array, 1);
            // Each hash input is line one + hashed computer id + a date key. Only strings[0..2]
            // are hashed; [3] and [4] stay unused.
            strings[1] = hashed_comp_id;

            // Hash of the month key
            string key=appkey_format_month(
                   time_struct.Month, time_struct.Year);
            strings[2] = key;
            hashed_month_key = generate_hash(strings, 3);

            // Hash of the year key
            key=appkey_format_year(time_struct.Year);
            // strings[2] is overwritten for each key, so the month hash has to be taken before
            // this line.
            strings[2] = key;
            hashed_year_key=generate_hash(strings, 3);

            // Hash of the forever key
            key=appkey_format_forever();
            strings[2] = key;
            hashed_forever_key=generate_hash(strings, 3);

            // Try to match the current date or forever
            while (!sr.EndOfStream)
            {
                // Every remaining line is compared exactly, including trailing spaces, and the
                // loop does not stop at the first match.
                try
                {
                    string str = sr.ReadLine();
                    if ((str == hashed_month_key) || (str == hashed_year_key) || str == hashed_forever_key)
                        match_found = true;                    
                }
                catch
                {
                    sr.Close();
                    return false; 
                }

            }// while (!sr.EndOfStream)
            sr.Close();
            return match_found;
        } // validate


        static public bool make_request(string lic, string company,
                string  email, string request_filename)
        {
            string comp_id;
            string encrypted_id;

            if (!computer_id(out comp_id))
                return false; 
            string[] key_array = new string[1] { comp_id };

            // This is the same value validate puts in strings[1], so the request carries the
            // hashed id rather than the raw serial.
            encrypted_id = generate_hash(key_array, 1);

            // A StreamWriter opened by path overwrites any existing file.
            StreamWriter sw = new StreamWriter(request_filename);
            // Line order forms the request: title, licence, company, email, machine name, hashed
            // id, then a blank line.
            sw.WriteLine( "InfoCenter Desktop App");
            sw.WriteLine(lic);
            sw.WriteLine(company);
            sw.WriteLine(email);
            sw.WriteLine(Environment.MachineName);
            sw.WriteLine(encrypted_id);
            // Write out a blank key line just so the file has an empty
            // last line.
            sw.WriteLine("");
            bool ret = true;
            sw.Close();
            return ret;
        }//make_request

    } // class appKey
}
