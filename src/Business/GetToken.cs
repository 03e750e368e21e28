/*
 * A Windows Forms window that sends the user to the service's authorization page inside an
 * embedded browser. The four-argument constructor stores the api key, frob, permissions and shared
 * secret before the controls are built. When the form loads, those values are signed and sent as a
 * query string. GetSign orders the fields by key, joins each key and value after the secret, and
 * MD5 hashes the result into lowercase hex, which becomes api_sig. Nothing reacts to the page
 * finishing, so the user completes the flow by closing the window, as its title asks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Open.Yp.Util;

namespace Open.Yp.Business
{
    public class GetToken : Form
    {
        private System.ComponentModel.IContainer components = null;
        private WebBrowser webBrowser1;

        /// <summary>
        /// With this constructor all four fields stay empty, so Load would sign and navigate with
        /// empty values.
        /// </summary>
        public GetToken()
        {
            InitializeComponent();
        }
        /// <summary>
        /// These four fields are assigned only by the four-argument constructor and are read only
        /// in GetToken_Load.
        /// </summary>
        private string _api_key = string.Empty;
        private string _frob = string.Empty;
        private string _perms = string.Empty;
        private string _shared_secret = string.Empty;

        public GetToken(string api_key,string frob,string perms,string shared_secret)
        {
            _api_key = api_key;
            _frob = frob;
            _perms = perms;
            _shared_secret = shared_secret;
            InitializeComponent();
        }

        private void GetToken_Load(object sender, EventArgs e)
        {
            // These fields are the signature input; api_sig itself is left out because it is the
            // value being computed.
            List<StringField> StringFieldList = new List<StringField>();
            StringFieldList.Add(new StringField("api_key", _api_key));
            StringFieldList.Add(new StringField("frob", _frob));
            StringFieldList.Add(new StringField("perms", _perms));           


            string url = "https://v.yupoo.com/services/auth/";
            // The order of fields in the list does not matter for api_sig, because GetSign sorts
            // its list before hashing. The query must carry the same three values that were
            // signed.
            string query = "api_key=" + _api_key + "&frob=" + _frob + "&perms=" + _perms + "&api_sig=" + GetSign(StringFieldList, _shared_secret);
            url = url + "?" + query;
            webBrowser1.Navigate(url);
        }

        private string GetSign(List<StringField> stringFieldList,string secKey)
        {
            int i, j;
            // A bubble sort by key in ascending ordinal order that reorders the caller's list in
            // place. For example, api_key, frob and perms are already in order, so no swap
            // happens.
            for (i = 1; i < stringFieldList.Count; i++)
            {
                for (j = 0; j < stringFieldList.Count - i; j++)
                {
                    if (string.Compare(stringFieldList[j].getKey(),stringFieldList[j+1].getKey(),StringComparison.Ordinal)>0)
                    {
                        StringField temp = stringFieldList[j];
                        stringFieldList[j]=stringFieldList[j+1];
                        stringFieldList[j+1] = temp;
                    }
                }
            }

            string data = "";
            string last = "";
            foreach (StringField field in stringFieldList)
            {
                // Entries whose runtime type is exactly FileField are left out of the signed
                // string.
                if (field.GetType() != typeof (FileField))
                {
                    string k = field.getKey();
                    // Equal keys end up next to each other after sorting, so each key is written
                    // once and its values are joined. For example, a=1, a=2, b=3 gives "a12b3".
                    if (!last.Equals(k))
                    {
                        last = k;
                        data += k;
                        data += field.getValue();
                    }
                    else
                    {
                        data += field.getValue();
                    }
                }
            }

            // The secret goes in front. For example, secret S with data "api_keyKfrobFpermsP"
            // hashes "Sapi_keyKfrobFpermsP".
            data = secKey + data;

            return MD5(data);
        }

        private string MD5( string strInput )
        {
            var md5 = new MD5CryptoServiceProvider();
            var bs = Encoding.UTF8.GetBytes(strInput);
            var hs = md5.ComputeHash(bs);
            md5.Clear();
            var sb = new StringBuilder();
            foreach (var b in hs)
            {
                // The "X" format drops leading zeros, so the byte 0x0A gives "A", which is padded
                // to "0A". The 16 bytes give 32 characters, which are then lowercased.
                sb.Append(b.ToString("X").PadLeft(2, '0'));
            }
            return sb.ToString().ToLower();
        }

        /// <summary>
        /// This handler is wired up but takes no action when a page completes.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
           
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The browser fills the whole client area, and Load is hooked to GetToken_Load, so
        /// navigation starts when the form is first shown.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(GetToken));
            this.webBrowser1 = new WebBrowser();
            this.SuspendLayout();
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(856, 606);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(856, 606);
            this.Controls.Add(this.webBrowser1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "GetToken";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "请登录又拍图片空间，登录后关闭本窗体即可完成授权";
            this.Load += new EventHandler(this.GetToken_Load);
            this.ResumeLayout(false);
        }
    }
}
