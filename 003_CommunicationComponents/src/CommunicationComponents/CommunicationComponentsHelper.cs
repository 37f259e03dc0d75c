using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace CommunicationComponents
{
    /// <summary>
    ///  This class consists of static methods that can used to serialize and deserialize the contents of files,
    /// encode and decode string data, compress and decompress data.
    /// </summary>
    public class CommunicationComponentsHelper
    {
        #region Serialization and DeSerialization

        /// <summary>
        /// This static method is used to serlialize a file
        /// </summary>
        /// <param name="fileName">Specifies the file to be serialized</param>
        /// <returns>Serialized string representation of the file</returns>
        public static string Serialize(string fileName)
        {
            string serializedString = null;

            // read the file into the stream
            using (FileStream stream = new FileStream(fileName, FileMode.Open))
            {
                // serialize the contents of a stream using base64 encoding
                byte[] bytes = new byte[stream.Length];
                // Reads the whole file into one array sized from its length, so the Base64 result
                // is about 4/3 of the file size. For example, a 3-byte file gives 4 characters,
                // and an empty file gives an empty string.
                stream.Read(bytes, 0, (int)stream.Length);
                serializedString = Convert.ToBase64String(bytes);

            }

            return serializedString;
        }

        /// <summary>
        /// This static method is used to deserialize a file using a specified file.
        /// </summary>
        /// <param name="fileName"> Specifies the name of the file in whch the deserialized contents to be written.</param>
        /// <param name="serializedFile">Specifies the serialized file.</param>
        public static void DeSerialize(string fileName, string serializedFile)
        {
            // deserialize the contents and write the reults to the specified file
            using (FileStream stream = File.Create(fileName))
            {
                // convert the specifed serialized string to a byte array
                byte[] buffer = Convert.FromBase64String(serializedFile);

                // write the results to the stream
                stream.Write(buffer, 0, buffer.Length);
            }
        }
        #endregion

        #region GetCurrentCulture

        /// <summary>
        /// Returns a random string query string which will always be unique.
        /// </summary>
        /// <returns>A unique query string</returns>
        public static string QueryStringRandomizer()
        {
            string randomizeString;

            try
            {
                // The seed comes from a new Guid, so calls made within the same millisecond still
                // get different numbers.
                Random random = new Random(Guid.NewGuid().GetHashCode());
                // The upper bound is exclusive, so the value lies from 1 to int.MaxValue - 1.
                int radomVal = random.Next(1, int.MaxValue);

                randomizeString = String.Format(Properties.Resources.RandomString, radomVal.ToString());
            }
            catch
            {
                // If the resource format fails, a fixed string is returned instead of throwing.
                randomizeString = Properties.Resources.DefaultRandomString;
            }

            return randomizeString;
        }

        /// <summary>
        /// This static method returns the current UI Culture Information.
        /// </summary>
        public static CultureInfo GetCurrentCultureUI()
        {
            // A culture set on the resources takes precedence, and the thread UI culture is used
            // only when none is set.
            return Properties.Resources.Culture ?? Thread.CurrentThread.CurrentUICulture;
        }

        /// <summary>
        ///  This static method returns the querystring for enabling page navigation to the current 
        /// Culture UI Information.
        /// </summary>
        /// <returns>Query string of the current Culture UI Information.</returns>
        public static string GetCultureInfoQueryString()
        {
            // Appends the culture name as formatted by CultureInfo.ToString, for example "en-US".
            return Properties.Resources.LanguageQueryString + GetCurrentCultureUI().ToString();
        }

        #endregion

        #region Base64 Encoding and Decoding

        /// <summary>
        /// This static method indicates whether the specified string is a base64 encoded string.
        /// </summary>
        /// <param name="str">Specifies the string to be tested</param>
        /// <returns>true, if it is a base64 encoded string, else false. </returns>
        public static bool IsBase64String(string str)
        {
            bool returnVal;

            try
            {
                // Any text that Convert.FromBase64String accepts counts as Base64. A null string
                // makes that call throw, so null returns false. An empty string decodes to an
                // empty array and returns true.
                new MemoryStream(Convert.FromBase64String(str));

                returnVal = true;
            }
            catch
            {
                returnVal = false;
            }
            return returnVal;
        }

        /// <summary>
        /// This static method encode the specified data using Base64 Encoding.
        /// </summary>
        /// <param name="data">Specifies the string to be encoded.</param>
        /// <returns> Encoded string in base64</returns>
        public static string base64Encode(string data)
        {
            string returnValue;

            try
            {
                // This array is replaced by the result of GetBytes on the next line. A null data
                // throws here, and the catch turns that into a null return.
                byte[] encData_byte = new byte[data.Length];
                encData_byte = Encoding.UTF8.GetBytes(data);
                returnValue = Convert.ToBase64String(encData_byte);
            }
            catch
            {
                // Any failure, including null input, gives null instead of an exception, so
                // callers must check for null.
                returnValue = null;
            }

            return returnValue;
        }

        /// <summary>
        /// This static method Base64 decodes a string.
        /// </summary>
        /// <param name="data">Specifies the String to be decoded.</param>
        /// <returns>Returns the decoded string.</returns>
        public static string base64Decode(string data)
        {
            string returnValue;

            try
            {
                UTF8Encoding encoder = new UTF8Encoding();

                // instantiate a decoder
                Decoder utf8Decode = encoder.GetDecoder();

                // convert the specifed string to a byte array
                byte[] todecodeByte = Convert.FromBase64String(data);

                // retrieve the number of characters the specified byte array could produce
                int charCount = utf8Decode.GetCharCount(todecodeByte, 0, todecodeByte.Length);

                // instantiate a character buffer to stroe the results
                char[] decodedChar = new char[charCount];

                // store the results in the character array
                utf8Decode.GetChars(todecodeByte, 0, todecodeByte.Length, decodedChar, 0);

                // return the result as a string
                returnValue = new String(decodedChar);
            }
            catch
            {
                // Base64 decode failures are reported as null, not as an exception.
                returnValue = null;
            }

            return returnValue;
        }
        #endregion

        #region Compress and Decompress

        /// <summary>
        /// This static method is used to compress the contents of a file and serialize the compressed data.
        /// </summary>
        /// <param name="fileName">Specifies the file in which the data to be compressed.</param>
        /// <returns>The results in base64 encoded string.</returns>
        public static string CompressFile(string fileName)
        {
            string compressedString = null;

            // open a file stream to read the file
            using (FileStream sourceFile = new FileStream(fileName, FileMode.Open))
            {
                try
                {
                    // instantiate a byte array to store the results
                    byte[] data = new byte[(int)sourceFile.Length];

                    // read the contents of the file
                    sourceFile.Read(data, 0, (int)sourceFile.Length);

                    // Stores the gzip output as Base64, so the string is about 4/3 the size of the
                    // compressed bytes. For example, 300 compressed bytes become 400 characters.
                    compressedString = Compress(data);
                }
                finally
                {
                    // close the file stream
                    sourceFile.Close();
                }
            }

            return compressedString;
        }

        /// <summary>
        /// This method compresses the data in the specified byte array, and serializes the compressed data.
        /// </summary>
        /// <param name="buffer">Specifies the buffer of data to be compressed.</param>
        /// <returns>The results in base64 encoded string. </returns>
        public static string Compress(byte[] buffer)
        {
            string serlializedData = null;
            MemoryStream memoryStream;

            // Use a memory stream to  store the compressed data
            using (memoryStream = new MemoryStream())
            {
                // Use a GZipStream object to compress
                using (GZipStream zipStream = new GZipStream(memoryStream, CompressionMode.Compress, true))
                {
                    // write the contents of the byte array to the gzip stream for compression
                    zipStream.Write(buffer, 0, buffer.Length);
                }
                // Rewinds after writing so the Read below starts at the first compressed byte, not
                // at the end of the stream.
                memoryStream.Position = 0;

                byte[] compressedData = new byte[memoryStream.Length];
                memoryStream.Read(compressedData, 0, compressedData.Length);
                serlializedData = Convert.ToBase64String(compressedData);
            }

            return serlializedData;
        }

        /// <summary>
        /// Compresses a string and returns a deflate compressed, Base64 encoded string.
        /// </summary>
        /// <param name="text">The string to compress.</param>
        /// <returns>The results in base64 encoded string.</returns>
        public static string Compress(string text)
        {
            // convert the specified text to a byte array
            byte[] buffer = Encoding.UTF8.GetBytes(text);

            // return the results
            return Compress(buffer);
        }

        /// <summary>
        /// This static method decompress the specified base64 encoded string and returns the results in 
        /// string format.
        /// </summary>
        /// <param name="compressedText">Specifies the base64 encoded string</param>
        /// <returns>Decompressed string.</returns>
        public static string Decompress(string compressedText)
        {
            // encode the specifed data to byte array
            byte[] gzBuffer = Convert.FromBase64String(compressedText);

            // decompress the serlized and compressed data. 
            byte[] buffer = Decompress(gzBuffer);

            // return the results as a string
            return Encoding.UTF8.GetString(buffer);

        }

        /// <summary>
        /// This static method decompresses the contents of the specified byte array.
        /// </summary>
        /// <param name="gzBuffer">Specifies the byte array</param>
        /// <returns>Decoded byte array</returns>
        public static byte[] Decompress(byte[] gzBuffer)
        {
            // Copies gzBuffer into a fresh stream and collects the output in a List<byte>, so the
            // result grows with the decompressed size and needs no length taken up front. Input
            // that is not valid gzip throws out of this method, as nothing here catches it.
            using (MemoryStream ms = new MemoryStream())
            {
                // instantiate a byte array to store the decompressed data
                List<byte> byteList;
                byte[] t_byte;

                t_byte = new byte[256];
                byteList = new List<byte>();


                int msgLength = 0, bufferPos = 0;

                // write the data to the memory stream and set the position to 0.
                ms.Write(gzBuffer, 0, gzBuffer.Length);
                ms.Position = 0;

                using (GZipStream zipStream = new GZipStream(ms, CompressionMode.Decompress))
                {
                    do
                    {
                        // read the upcoming 128 bytes and add it to the buffer
                        msgLength = zipStream.Read(t_byte, 0, (128));

                        // Are there any bytes in t_byte ?
                        if (msgLength > 0)
                        {
                            for (int i = 0; i < msgLength; i++)
                            {
                                byteList.Add(t_byte[i]);
                            }
                        }

                        bufferPos += msgLength;
                    }
                    while (msgLength > 0);
                }

                // return the results
                return byteList.ToArray();
            }
        }

        /// <summary>
        /// This static method decompress and de-serializes the content of a file.
        /// </summary>
        /// <param name="targetFileName">Specifies the target file name</param>
        /// <param name="serializedFile">Specifies the base64 serialzed compressed file.</param>
        public static void Decompress(string targetFileName, string serializedFile)
        {
            // open a file stream to write the file
            using (FileStream targetFile = File.Create(targetFileName))
            {
                // get an uncompressed stream byte array using the specified serialized compressed file
                byte[] uncompressedByteArray = Decompress(Convert.FromBase64String(serializedFile));

                // write the uncompressed string to the target file
                targetFile.Write(uncompressedByteArray, 0, uncompressedByteArray.Length);
            }
        }

        /// <summary>
        ///This static method decompress and de-serialzes the uncompressed content to a file.
        /// </summary>
        /// <param name="targetFileName">Specifies the target file to write the decompressed contents.</param>
        /// <param name="gzBuffer">Specifies the the base64 serialzed compressed buffer.</param>
        public static void Decompress(string targetFileName, byte[] gzBuffer)
        {
            // open a file stream to write the file
            using (FileStream targetFile = File.Create(targetFileName))
            {
                // get an uncompressed stream for the specified byte array
                byte[] uncompressedByteArray = Decompress(gzBuffer);

                // save the results to the file
                targetFile.Write(uncompressedByteArray, 0, uncompressedByteArray.Length);
            }
        }

        /// <summary>
        /// This static method decompress and de-serializes file
        /// </summary>
        /// <param name="sourceFileName">Specifies the location of the source file.</param>
        /// <returns>byte array of the decompressed contents.</returns>
        public static byte[] DecompressFile(string sourceFileName)
        {
            byte[] serializedbyteArray = null;

            // open a file stream to read the file
            using (FileStream sourceFile = new FileStream(sourceFileName, FileMode.Open))
            {
                // instantiate a byte array to store the contents of the file
                byte[] data = new byte[(int)sourceFile.Length];

                sourceFile.Read(data, 0, (int)sourceFile.Length);
                // Expects the file to hold raw gzip bytes, not the Base64 text that CompressFile
                // returns. To undo CompressFile, pass its string to Decompress(string, string)
                // instead.
                serializedbyteArray = Decompress(data);
            }

            return serializedbyteArray;
        }
        #endregion

        #region private members
        /// <summary>
        /// This private method decodes a byte array and returns the results a string
        /// </summary>
        private static string BytesToString(byte[] bytes)
        {
            // just to ensure that we dont have a serialization issues
            UTF8Encoding encoder = new UTF8Encoding();

            // convert the specifed byte array results as a string
            string returnString = encoder.GetString(bytes);

            return returnString;
        }

        /// <summary>
        /// This private method encodes a string and returns (serialzed) the encoded data as a byte array.
        /// </summary>
        private static byte[] StringToBytes(string text)
        {
            // convert the specified text to a byte array using utf8 encoding.
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] buffer = encoding.GetBytes(text);
            return buffer;
        }
        #endregion

        /// <summary>
        /// Serialize the contents of the specified object using XML serialization 
        /// </summary>
        public static string SerializeObject<T>(T obj)
        {
            try
            {
                // The XmlTextWriter writes with UTF-8, so the XML carries a UTF-8 declaration, and
                // the bytes are turned back into text with UTF-8 as well. Any failure gives an
                // empty string, not null.
                string xml = null;

                // instantiate a memory stream
                MemoryStream ms = new MemoryStream();

                // instantiate a xml serializer
                XmlSerializer xs = new XmlSerializer(typeof(T));

                // instantiate a xml writer by specifiying the memory stream
                XmlTextWriter tw = new XmlTextWriter(ms, new UTF8Encoding(false));

                // serialize the contents of the object to xml
                xs.Serialize(tw, obj);

                // save the results to the stream
                ms = (MemoryStream)tw.BaseStream;

                // convert the contents of the stream to string and return the results. 
                xml = BytesToString(ms.ToArray());

                return xml;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// This static method descrializes the specified XML string.
        /// </summary>
        public static T DeserializeObject<T>(string xml)
        {
            // instantiate a xml serializer
            XmlSerializer xs = new XmlSerializer(typeof(T));

            // get the specified data into a memory stream as a byte array
            MemoryStream ms = new MemoryStream(StringToBytes(xml));

            // instantiate a xml writer by specifiying the memory stream
            XmlTextWriter tw = new XmlTextWriter(ms, Encoding.UTF8);

            // return the deserialized contents of the stream.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(ms, settings))
            {
                // Malformed XML or a type mismatch throws here, whereas SerializeObject swallows
                // its errors.
                return (T)xs.Deserialize(reader);
            }
        }

        /// <summary>
        /// This static method converts a specifed string array to string using the delimeter.
        /// </summary>
        /// <param name="inArr">Specifies a string array.</param>
        /// <param name="delimiter">Specifies the delimeter</param>
        /// <returns>Resulting string after seperating the specified items in the array by an delimeter</returns>
        public static string StringArrayToDelimitedString(string[] inArr, string delimiter)
        {
            if (inArr != null)
            {
                // Null array entries are joined as empty text. An empty array gives an empty
                // string, while a null array gives null, as handled below.
                return string.Join(delimiter, inArr);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// This static method converts a specified string to a string array  using the specified delimeter.
        /// </summary>
        /// <returns>This method converts the specifed delimited string to String Arrays </returns>
        public static string[] DelimitedStringToStringArray(string inStr, string delimiter)
        {
            if (inStr != null)
            {
                // Uses StringSplitOptions.None, so empty entries between adjacent delimiters are
                // kept. For example, "a,,b" split on "," gives three items. An empty inStr gives a
                // single empty item.
                return inStr.Split(new string[] { delimiter }, StringSplitOptions.None);
            }
            else
            {
                return null;
            }
        }
    }
}
