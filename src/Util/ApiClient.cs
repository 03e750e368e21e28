/*
 * Builds and sends one signed multipart POST to the API. Parameters collect in a single list of
 * form fields: the constructor, the Set methods and the AddParam methods append to it. InvokeApi
 * then signs the list, appends api_sig, encodes everything into a multipart body, posts it and
 * stores the response text and HTTP status for the getters. The signature is the MD5 of the secret
 * followed by each non-file key and value, sorted by key. All parameters must be added before
 * InvokeApi, since the signature covers only what the list holds at that moment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Net;
using System.Text;

namespace Open.Yp.Util
{
    public class ApiClient
    {
        /// <summary>
        /// Raw response text from the last InvokeApi; null before any call and after a failed one.
        /// </summary>
        private string _responseContent;
        /// <summary>
        /// Every form field that will be signed and sent, in insertion order, with duplicate keys
        /// kept.
        /// </summary>
        private List<FormField> _m_listParam;
        /// <summary>
        /// Prepended to the string hashed in GetSign and never sent as a field.
        /// </summary>
        private string _m_appSecret;
        private string _m_strBoundary;

        /// <summary>
        /// Set by InvokeApi: taken from the response on success and reset to OK on failure.
        /// </summary>
        private HttpStatusCode _m_lastStatusCode;
        private string _m_strLastStatusDesc;

        /// <summary>
        /// Last URL passed to InvokeApi, shown by ToString.
        /// </summary>
        private string _m_strURL;

        public string GetResponseString()
        {
            return _responseContent;
        }


        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ApiClient()
        {
            _m_listParam = new List<FormField>();
            // Separates the multipart parts and also goes into the Content-Type header, so both
            // use this same field.
            _m_strBoundary = "--------------------------------ThIs_Is_tHe_bouNdaRY_$";
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name = "appKey"> appKey </param>
        /// <param name = "appSecret"> appSecret </param>
        public ApiClient(string appKey, string appSecret, string token)
        {
            _m_listParam = new List<FormField>();
            // The key and token become ordinary fields, so both are signed and sent. A null or
            // empty token is still added here, and a null value signs and sends as empty text.
            _m_listParam.Add(new StringField("api_key", appKey));
            _m_listParam.Add(new StringField("auth_token", token));
            _m_appSecret = appSecret;

            _m_strBoundary = "--------------------------------ThIs_Is_tHe_bouNdaRY_$";

        }

        /// <summary>
        /// 设置 API 调用方法名
        /// </summary>
        /// <param name="method"> API 调用方法名 </param>
        public void SetMethod(string method)
        {
            // Appends rather than replaces: calling it twice leaves two method fields, whose
            // values GetSign joins under one key.
            AddParamInStringField("method", method);
        }

        /// <summary>
        /// 设置 Appkey
        /// </summary>
        /// <param name="appKey"> APPKey </param>
        public void SetAppKey(string appKey)
        {
            AddParamInStringField("api_key", appKey);
        }

        /// <summary>
        /// 设置 AppSecret
        /// </summary>
        /// <param name="appSecret"> APPSecret </param>
        public void SetAppSecret(string appSecret)
        {
            _m_appSecret = appSecret;
        }

        /// <summary>
        /// 设置auth_token
        /// </summary>
        /// <param name="token"> auth_token </param>
        public void SetToken(string token)
        {
            // Unlike the constructor, a null or empty token adds nothing here.
            if (!string.IsNullOrEmpty(token))
            {
                AddParamInStringField("auth_token", token);
            }

        }

        /// <summary>
        /// 添加 StringField 类型参数
        /// </summary>
        /// <param name="strParamName"> 参数名 </param>
        /// <param name="strParamValue"> 参数值 </param>
        public void AddParamInStringField(string strParamName, string strParamValue)
        {
            // There is no check for an existing key; see SetMethod for what duplicates do.
            _m_listParam.Add(new StringField(strParamName, strParamValue));
        }

        /// <summary>
        /// 添加 FileField 类型参数
        /// </summary>
        /// <param name="strParamName"> 参数名 </param>
        /// <param name="fileInfo"> 文件参数值 </param>
        public void AddParamInFileField(string strParamName, FileInfo fileInfo)
        {
            // Replaces the file on every FileField already named strParamName, and adds a new
            // field only when none matched.
            bool isAdd = false;

            foreach (FormField param in _m_listParam)
            {
                // The type match is exact: a StringField with the same name is left alone, so both
                // fields would then be present.
                if ((param.getKey().Equals(strParamName)) && (param.GetType() == typeof(FileField)))
                {
                    ((FileField)param).FileInfo = fileInfo;
                    // A null fileInfo keeps the field but clears the value that becomes the part's
                    // filename.
                    if (fileInfo != null)
                    {
                        ((FileField)param).setValue(fileInfo.FileName);
                    }
                    else
                    {
                        ((FileField)param).setValue(string.Empty);
                    }
                    isAdd = true;
                }
            }
            // fileInfo must be non-null here, because the FileField constructor reads its
            // FileName.
            if (!isAdd)
            {
                _m_listParam.Add(new FileField(strParamName, fileInfo));
            }
        }

        /// <summary>
        /// Appends the fields as given, with no merging by key.
        /// </summary>
        public void AddParams(List<FormField> param)
        {
            foreach (FormField field in param)
            {
                _m_listParam.Add(field);
            }
        }

        /// <summary>
        /// 向指定URL发送POST方法的请求
        /// </summary>
        /// <param name="strUrl"> 发送请求的 URL </param>
        /// <returns> 是否发送成功 </returns>
        public bool InvokeApi(string strUrl)
        {
            // Any exception from signing through reading the response is printed, clears the last
            // results and returns false. True means a response body was read, not that the API
            // reported success.
            try
            {
                _m_strURL = strUrl;

                //获得请求参数的MD5签名，并且添加到参数列表中
                string sign = GetSign(strUrl, _m_listParam, _m_appSecret).ToLower();
                
                // Added after signing, so api_sig is sent in the body but is not covered by its
                // own hash.
                _m_listParam.Add(new StringField("api_sig", sign));

                // Fixed 2097152-byte buffer: the whole encoded body, file bytes included, has to
                // fit in it.
                byte[] b = new Byte[2097152];
                int iDataLen = GetMultipartData(b, _m_listParam, _m_strBoundary);

                HttpWebRequest webReq = UriUtil.GetHttpWebRequest(strUrl);      //新建HttpWebRequest对象
                webReq.Method = "POST";     //设置请求方式为POST方法
                // Sends the body at once instead of waiting for a 100-Continue reply.
                webReq.ServicePoint.Expect100Continue = false;   //不启用Expect
                webReq.KeepAlive = false;
                
                WebHeaderCollection headers = new WebHeaderCollection();
                // The signature also travels as a header, alongside the api_sig form field.
                headers.Add("api_sig:" + sign);
                webReq.Headers = headers;

                webReq.ContentType = "multipart/form-data; boundary=" + _m_strBoundary;
                // iDataLen counts only the bytes GetMultipartData wrote, so only that prefix of b
                // is sent.
                webReq.ContentLength = iDataLen;

                Stream sout = webReq.GetRequestStream();    //获得到请求流对象

                //将请求参数的二进制数据通过流写入
                sout.Write(b, 0, iDataLen);
                sout.Close();

                // GetResponse throws for HTTP error statuses, so the code and description stored
                // below come only from responses it returns.
                HttpWebResponse webRes = (HttpWebResponse)webReq.GetResponse();

                //HTTP状态码
                _m_lastStatusCode = webRes.StatusCode;
                //HTTP状态描述
                _m_strLastStatusDesc = webRes.StatusDescription;

                // The body is decoded as UTF-8 whatever charset the response declares.
                sout = webRes.GetResponseStream();  //获得响应流对象
                //一获得返回对象
                StreamReader sr = new StreamReader(sout, Encoding.UTF8);
                //读取服务器返回来的内容
                _responseContent = sr.ReadToEnd();
                sr.Close(); //关闭流对象
                sout.Close();   //关闭流对象
                webRes.Close(); //关闭对象

                return true;
            }
            catch (Exception e)
            {
                // Only the message is printed; the exception is not rethrown.
                Console.Out.WriteLine(e.Message);
                ClearLastResponseContent();
                return false;
            }
        }

        /// <summary>
        /// 获取请求 HTTP 最后的状态码
        /// </summary>
        /// <returns> 无API 调用返回 httpStatus.OK </returns>
        public HttpStatusCode GetLastStatusCode()
        {
            // After a failed InvokeApi this is OK, set by ClearLastResponseContent. Before any
            // call the field still holds its default, (HttpStatusCode)0.
            return _m_lastStatusCode;
        }

        /// <summary>
        /// 获取请求 HTTP 最后的状态描述
        /// </summary>
        /// <returns> 无API 调用返回 NULL </returns>
        public string GetLastStatusDesc()
        {
            return _m_strLastStatusDesc;
        }

        public override string ToString()
        {
            // Lists the URL, every field in the list and the raw response. After a call the fields
            // include api_sig and any fields taken from the URL query.
            string strReturn = "URL: ";
            strReturn += _m_strURL;

            strReturn += "\nParams:\n";
            foreach (FormField param in _m_listParam)
            {
                strReturn += "    param name = " + param.getKey() + "\tparam value = " + param.getValue() + "\n";
            }
            strReturn += "Response:\n" + _responseContent;

            return strReturn;
        }

        /// <summary>
        /// 在发送一个请求之前，清理掉上次的返回值
        /// </summary>
        private void ClearLastResponseContent()
        {
            // Called from InvokeApi's catch, so it runs after a failed request and resets all
            // three results.
            _m_lastStatusCode = HttpStatusCode.OK;
            _m_strLastStatusDesc = null;

            _responseContent = null;
        }

        /// <summary>
        /// 将 UTF-8 编码的字符串做 MD5 摘要
        /// </summary>
        /// <param name="strInput"> 要摘要的字符串 </param>
        /// <returns> 摘要后的 32 位字符串 </returns>
        private string MD5(string strInput)
        {
            // Hashes the UTF-8 bytes and returns 32 lowercase hex digits.
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] bytes = Encoding.UTF8.GetBytes(strInput);
            byte[] digest = md5.ComputeHash(bytes);
            md5.Clear();
            string sReturn = "";
            for (int i = 0; i < digest.Length; i++)
            {

                // ToString("X") drops a leading zero, which PadLeft restores: byte 0x0A gives "A",
                // then "0A", later lowered to "0a".
                sReturn += digest[i].ToString("X").PadLeft(2, '0');
            }
            return sReturn.ToLower();
        }

        /// <summary>
        /// 计算请求参数的 MD5 签名
        /// </summary>
        /// <param name="strUrl"> 请求的 URL </param>
        /// <param name="fields"> 表单请求参数 </param>
        /// <param name="secKey"> 密钥 </param>
        /// <returns> MD5 签名字符串 </returns>
        private string GetSign(string strUrl, List<FormField> fields, string secKey)
        {
            // 参数必须按字母正序排列后进行加密,排除文件参数
            List<FormField> paramForSign = new List<FormField>();

            //首先获取URL中URI之后的参数
            this.RetriveParamInURL(strUrl, ref paramForSign);

            //然后，将HTTP请求的表单参数，一起加入签名参数列表中
            foreach (FormField param in fields)
            {
                // URL query fields come first, then the form fields, and the sort below keeps this
                // order among fields with equal keys.
                paramForSign.Add(param);
            }

            // As called from InvokeApi, fields is _m_listParam itself, so only URL query fields
            // are new here and get sent in the body too. Contains compares references.
            foreach (FormField param in paramForSign)
            {
                if (!this._m_listParam.Contains(param))
                {
                    this._m_listParam.Add(param);
                }
            }
            // 参数必须按字母正序排列后进行加密,使用冒泡排序
            for (int i = 1; i < paramForSign.Count; i++)
            {
                // Bubble sort by ordinal key, swapping only when strictly greater, so fields with
                // the same key keep their relative order. Ordinal order also puts uppercase before
                // lowercase: "Z" sorts before "a".
                for (int j = 0; j < paramForSign.Count - i; j++)
                {
                    if (string.Compare(paramForSign[j].getKey(), paramForSign[j + 1].getKey(), StringComparison.Ordinal) > 0)
                    {
                        FormField temp = paramForSign[j];
                        paramForSign[j] = paramForSign[j + 1];
                        paramForSign[j + 1] = temp;
                    }
                }
            }

            // last tracks the previous key, so a repeated key is written once with its values run
            // together: method=a and method=b sign as "methodab".
            string toSign = "";
            string last = "";
            foreach (FormField param in paramForSign)
            {
                // FileFields and any field keyed "photo" are left out of the hash but are still
                // sent in the body.
                if (param.GetType() != typeof(FileField) && !param.getKey().Equals("photo")) // 忽略文件参数
                {
                    string key = param.getKey();
                    if (!last.Equals(key))
                    {
                        last = key;
                        toSign += key;
                        toSign += param.getValue();
                    }
                    else
                    {
                        toSign += param.getValue();
                    }
                }
            }
            // Example: secret S with api_key=K, auth_token=T and method=m hashes
            // "Sapi_keyKauth_tokenTmethodm".
            toSign = _m_appSecret + toSign;

            return MD5(toSign);
        }

        /// <summary>
        /// 获取RUL参数列表
        /// </summary>
        /// <param name="strUrl">完整的RUL</param>
        /// <param name="fields">参数列表</param>
        private void RetriveParamInURL(string strUrl, ref List<FormField> fields)
        {
            // Splits the query on '&' only. Values are not URL-decoded, so they are signed exactly
            // as they appear. A pair without '=' is taken as a name with an empty value.
            if (!strUrl.Contains("?")) return;
            //SUBSTR URI
            string strURI = strUrl.Substring(strUrl.IndexOf('?'));
            if (strURI.Length == 0) return;

            //去掉第一个字符'?'
            strURI = strURI.Substring(1);

            char[] ps = new char[] { '&' };
            string[] sVs = strURI.Split(ps);

            foreach (string sV in sVs)
            {
                // Splits at the first '=', so "a=b=c" gives the name "a" and the value "b=c".
                int iEq = sV.Contains("=") ? sV.IndexOf('=') : sV.Length;
                string p = sV.Substring(0, iEq);
                // v still starts with '=', which the next line strips: "a=1" gives "1" and "a="
                // or "a" gives "".
                string v = sV.Substring(iEq);
                if (0 < v.Length) v = v.Substring(1);

                // An empty segment, as from a trailing '&', adds a field with an empty name and
                // value; repeated names stay as separate fields.
                fields.Add(new StringField(p, v));
            }

        }

        /// <summary>
        /// Compares char by char on UTF-16 code values. When one string is a prefix of the other,
        /// the shorter sorts first: "ab" against "abc" gives -1.
        /// </summary>
        private int CompareByAscii(string strA, string strB)
        {
            char[] a = strA.ToCharArray();
            char[] b = strB.ToCharArray();

            int iAlen = strA.Length;
            int iBlen = strB.Length;

            int i = 0;
            int iMin = (iAlen < iBlen) ? iAlen : iBlen;

            while (i < iMin)
            {
                if (a[i] < b[i])
                    return -1;
                else if (a[i] > b[i])
                    return 1;
                i++;
            }

            if (iAlen < iBlen)
                return -1;
            else if (iAlen > iBlen)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// 将http表单参数转换为二进制流
        /// </summary>
        /// <param name="data">用于存储二进制流的字节数组</param>
        /// <param name="fields">参数对象列表</param>
        /// <param name="boundary">分隔符</param>
        /// <returns>二进制流的长度，-1代表转换出错</returns>
        private int GetMultipartData(byte[] data, List<FormField> fields, string boundary)
        {
            // Writes the parts into data from offset 0 and returns the byte count. Any exception,
            // such as writing past the end of data, prints its message and returns -1.
            try
            {
                byte[] buffer = new byte[2097152];
                string strCRLF = "\r\n";

                UTF8Encoding enc = new UTF8Encoding();
                string strVar = "";
                string charset = @"utf-8";
                int index = 0;

                // The order of the list is the order of the parts in the body. Fields whose exact
                // type is neither StringField nor FileField are skipped here, although GetSign
                // still signs them.
                foreach (FormField param in fields)
                {
                    strVar = "";
                    // Each text part is: a boundary line, a Content-Disposition naming the key, a
                    // text/plain UTF-8 Content-Type, a blank line, then the value and CRLF.
                    if (param.GetType() == typeof(StringField))
                    {
                        strVar += "--" + boundary;
                        strVar += strCRLF;
                        strVar += "Content-Disposition: form-data; name=\"" + param.getKey() + "\"";
                        strVar += strCRLF;
                        strVar += "Content-Type: text/plain; charset=" + charset;
                        strVar += strCRLF;
                        strVar += strCRLF;
                        strVar += param.getValue();
                        strVar += strCRLF;

                        buffer = enc.GetBytes(strVar);

                        for (int i = 0; i < buffer.Length; i++)
                        {
                            data[index + i] = buffer[i];
                        }
                        index += buffer.Length;
                    }
                    else if (param.GetType() == typeof(FileField))
                    {
                        // A file part uses the field value as its filename, followed by the raw
                        // FileData bytes with no encoding, then CRLF.
                        strVar += "--" + boundary;
                        strVar += strCRLF;
                        strVar += "Content-Disposition: form-data; name=\"" + param.getKey() + "\"; filename=\"" + param.getValue() + "\"";
                        strVar += strCRLF;
                        strVar += "Content-Type: application/octet-stream";
                        strVar += strCRLF;
                        strVar += "Content-Transfer-Encoding: binary";
                        strVar += strCRLF;
                        strVar += strCRLF;

                        buffer = enc.GetBytes(strVar);
                        for (int i = 0; i < buffer.Length; i++)
                        {
                            data[index + i] = buffer[i];
                        }
                        index += buffer.Length;

                        buffer = ((FileField)param).FileInfo.FileData;
                        for (int i = 0; i < buffer.Length; i++)
                        {
                            data[index + i] = buffer[i];
                        }
                        index += buffer.Length;

                        strVar = strCRLF;

                        buffer = enc.GetBytes(strVar);
                        for (int i = 0; i < buffer.Length; i++)
                        {
                            data[index + i] = buffer[i];
                        }
                        index += buffer.Length;
                    }
                }
                // The closing delimiter, the boundary followed by "--", ends the body.
                strVar = "--" + boundary + "--" + strCRLF;
                buffer = enc.GetBytes(strVar);

                for (int i = 0; i < buffer.Length; i++)
                {
                    data[index + i] = buffer[i];
                }
                index += buffer.Length;

                return index;
            }
            catch (Exception e)
            {
                Console.Out.WriteLine(e.Message);
                return -1;
            }
        }

        /// <summary>
        /// 将二进制数组转换成十六进制字符串
        /// </summary>
        /// <param name="bytes">初始要转换的字节数组</param>
        /// <returns>十六进制字符串</returns>
        public static string ToHexString(byte[] bytes)
        {
            // Writes two uppercase hex digits per byte, so {0x0A, 0xFF} gives "0AFF"; a null array
            // gives an empty string.
            string hexString = string.Empty;
            if (bytes != null)
            {
                StringBuilder strB = new StringBuilder();

                for (int i = 0; i < bytes.Length; i++)
                {
                    strB.Append(bytes[i].ToString("X2"));
                }
                hexString = strB.ToString();
            }
            return hexString;
        }
    }
}
