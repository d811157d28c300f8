/*
 * Builds and sends health card platform requests for a HIS terminal: registering a card, applying
 * for a static QR code, verifying one, and checking whether a card exists. Each of the four
 * request methods first checks the on/off flag with getContorl and splits its '|'-separated input.
 * It then fills one of the shared entity objects with dictionary values from getParam, a server
 * time from time(), a terminal secret where that request has one, and an HMAC signature. Next it
 * posts the JSON and flattens the JSON reply into a '|'-separated outData; most of these methods
 * also log the exchange. Configuration and department codes come from an Oracle database, with a
 * new connection opened for each lookup.
 */
using System;
using System.Text;

namespace ElectronicHealthCard
{
    public class ECard
    {
        public string institutionID = "123";//机构Id
        #region DLL方法调用 379版本的方法
        #region 获取终端密钥 HIS和终端系统均有
        /// <summary>
        /// Platform-invoked export of EhcInterface.dll; the StringBuilder arguments are marshalled
        /// as buffers that the native code writes into.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("EhcInterface.dll", EntryPoint = "getRandomInfo")]
        public static extern int getRandomInfo(string url, System.Text.StringBuilder pPassWord, System.Text.StringBuilder pErrorMsg);
        /// <summary>
        /// 密钥
        /// </summary>
        public string getSecret()
        {
            // The platform base URL is the healthParam dictionary entry with code url, and every
            // HTTP request in this class is built on that base.
            string url = getParam("url", "healthParam");
            System.Text.StringBuilder getParm = new System.Text.StringBuilder();
            System.Text.StringBuilder errorParm = new System.Text.StringBuilder();
            getRandomInfo(url, getParm, errorParm);
            // Returns whatever the native call wrote into the first buffer, or an empty string if
            // it wrote nothing.
            return getParm.ToString();
        }
        #endregion
        #endregion

        #region 方法

        /// <summary>
        /// 获取Mac地址
        /// </summary>
        public string GetMacAddress()
        {
            // Asks WMI for every Win32_NetworkAdapterConfiguration instance. The MAC found here is
            // the dictionary code for the machineCode, terminalID and readTerminalID lookups.
            try
            {
                string mac = string.Empty;
                System.Management.ManagementClass mc;
                mc = new System.Management.ManagementClass("Win32_NetworkAdapterConfiguration");
                System.Management.ManagementObjectCollection moc = mc.GetInstances();
                foreach (System.Management.ManagementObject mo in moc)
                {
                    // Every IP-enabled adapter overwrites mac, so with several such adapters the
                    // last one enumerated wins. With none, the result is an empty string.
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        mac = mo["MacAddress"].ToString();
                    }
                }
                moc = null;
                mc = null;
                return mac;
            }
            catch
            {
                // Any WMI failure yields the text unknown. getParam then looks that up as a code
                // and, if no row has it, falls back to the default entry of the type.
                return "unknown";
            }
        }

        /// <summary>
        /// 获取终端密钥接口入参    
        /// </summary>
        public string RTSeed(string time)
        {
            // The seed is machine code, nonce and server time joined by '&'. For example, machine
            // code M, nonce a1B2c3D4 and time T give M&a1B2c3D4&T, which is then Base64-encoded
            // from the default encoding's bytes.
            string Seed = getParam(GetMacAddress(), "machineCode") + "&" + noncestr() + "&" + time;
            byte[] bytes = Encoding.Default.GetBytes(Seed);
            return Convert.ToBase64String(bytes);
        }

        #region 获取终端密钥 healthParm.sys接口使用   参数  机器码&随机数&时间
        public string getTerminalSecret(string time)
        {
           
            try
            {
                // The Base64 seed is URL-encoded, so '+', '/' and '=' in it reach the platform as
                // they are.
                string seed = RTSeed(time);
                string url = getParam("url", "healthParam") + "/HospitalRegSecret/GetRsa?data=" + Uri.EscapeDataString(seed);
                System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(url);
                req.Method = "GET";
                System.Net.HttpWebResponse resp = (System.Net.HttpWebResponse)req.GetResponse();
                System.IO.StreamReader sr = new System.IO.StreamReader(resp.GetResponseStream(), Encoding.UTF8);
                string parms = sr.ReadToEnd(); 
                sr.Close();
                resp.Close();
                // The body is returned as received. The builders pass it to
                // DeserializeObject<string>, so the platform's reply is read as a JSON string
                // literal.
                return parms;
            }
            catch
            {
                // A network error or an HTTP error status gives null, because GetResponse throws
                // for 4xx and 5xx. The builders' DeserializeObject call then throws, and the
                // request method fails.
                return null;
            }
        }
        #endregion
        #region 获取终端服务器时间  healthParm.sys接口使用
        /// <summary>
        /// 获取终端服务器时间 healthParm.sys接口使用
        /// </summary>
        public string time()
        {
            // Fetches the platform's current time with a GET to /Time/GetCurrentTime and returns
            // the data member of the JSON reply as text. That text becomes the time field, the
            // signed time and the secret-request time of one request.
            try
            {
                string url = getParam("url", "healthParam") + "/Time/GetCurrentTime";
                System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(url);
                req.Method = "GET";
                System.Net.HttpWebResponse resp = (System.Net.HttpWebResponse)req.GetResponse();
                System.IO.StreamReader sr = new System.IO.StreamReader(resp.GetResponseStream(), Encoding.UTF8);
                string times = sr.ReadToEnd();
                sr.Close();
                resp.Close();
                curTime = Newtonsoft.Json.JsonConvert.DeserializeObject<curTime>(times);
                times = curTime.data.ToString();
                return times;
            }
            catch (Exception ex)
            {

                // The message box blocks the calling thread until it is dismissed. The builder
                // then carries on with an empty string as the time.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
                return "";
            }
        }
        #endregion

        #region 加载挂号注册接口入参
        /// <summary>
        /// Fills the shared register, resi and apiv objects from the eight input parts and
        /// serialises register. The input order is certType, certID, name, gender, nation,
        /// birthDate, address, phone.
        /// </summary>
        public string jsonRegisterData(string[] inData)
        {

            register.institutionID = getParam("institutionID", "healthParam");//机构编码
            // terminalID is the dictionary row whose code is this machine's MAC address, or the
            // default row of type terminalID.
            register.terminalID = getParam(GetMacAddress(), "terminalID");//终端号
            // time() is called once here. The same value is reused for the terminal secret
            // request, the signature and apiv.time, so all three carry one timestamp.
            register.time = time();//时间
            register.certType = inData[0];
            register.certID = inData[1];
            register.name = inData[2];
            // getTerminalSecret returns a JSON string literal such as "abc", which
            // DeserializeObject<string> unwraps to abc. A null reply makes this call throw.
            register.terminalSecret = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(getTerminalSecret(register.time));
            resi.gender = inData[3];
            resi.nation = inData[4];
            resi.birthDate = inData[5];
            resi.address = inData[6];
            resi.phone = inData[7];
            apiv.appid = getParam("appid", "healthParam");
            apiv.nonce_Str = noncestr();
            // The secretkey field is overwritten on every build; signStr reads the key itself
            // through getParam.
            secretkey = getParam("secretkey", "healthParam");
            apiv.sign = signStr(apiv.appid, secretkey, register.time, apiv.nonce_Str);
            apiv.time = register.time;
            // The mac field of this request is set to the fixed text 123.
            register.mac = "123";
            register.aPIVerify = apiv;
            register.residentInfo = resi;
            // Newtonsoft writes the public property names of ECardRegister as the JSON keys, with
            // residentInfo and aPIVerify as nested objects.
            string jsonRegisterParm = Newtonsoft.Json.JsonConvert.SerializeObject(register);
            return jsonRegisterParm;
        }
        #endregion
        #region 挂号注册 
        /// <summary>
        /// 挂号注册 
        /// </summary>
        public int Ecardregister(string inData, ref string outData)
        {
            // Posts the register JSON to /ECard/Register-By-Terminal and returns 1 only when the
            // reply's result is 0. inData carries eight '|'-separated parts, in the order
            // jsonRegisterData reads them.
            try
            {
                //判断接口是否开启
                if (getContorl() == "1")
                {
                    //参数数组
                    string[] strparts = split(inData);
                    // split returns null when inData has no '|', so Length throws and the catch
                    // reports failure. A trailing '|' adds an empty ninth part, for example
                    // a|b|c|d|e|f|g|h| gives nine, which also fails this check.
                    if (strparts.Length == 8)
                    {
                        //注册健康卡接口入参
                        string jsonRegisterData1 = jsonRegisterData(strparts);
                        System.IO.Stream stream = null;
                        System.IO.Stream outstream = null;
                        System.IO.StreamReader reader = null;
                        string url = getParam("url", "healthParam") + "/ECard/Register-By-Terminal";
                        System.Net.HttpWebRequest req = System.Net.WebRequest.Create(url) as System.Net.HttpWebRequest;
                        req.Method = "POST";
                        req.ContentType = "application/json";
                        // ContentLength is the UTF-8 byte count, not the character count; a
                        // two-character Chinese name alone takes six bytes.
                        byte[] data = Encoding.UTF8.GetBytes(jsonRegisterData1);
                        req.ContentLength = data.Length;
                        stream = req.GetRequestStream();
                        stream.Write(data, 0, data.Length);
                        stream.Close();
                        System.Net.HttpWebResponse resp = req.GetResponse() as System.Net.HttpWebResponse;
                        System.Net.HttpWebResponse resp1 = req.GetResponse() as System.Net.HttpWebResponse;
                        outstream = resp1.GetResponseStream();
                        reader = new System.IO.StreamReader(outstream, Encoding.UTF8);
                        outData = reader.ReadToEnd();
                        reader.Close();
                        resp.Close();
                        resp1.Close();
                        Newtonsoft.Json.Linq.JObject p = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(outData);
                        // Flattens the reply to result|data|message|mac. If any of these four keys
                        // is missing, the indexer returns null, ToString throws and the catch
                        // reports failure.
                        outData = p["result"].ToString() + "|" + p["data"].ToString() + "|" + p["message"].ToString() + "|" + p["mac"].ToString();
                        // The logged request has its terminalSecret masked by hideSecret; the
                        // output column holds the flattened reply.
                        WriteLog(hideSecret(jsonRegisterData1), outData, "Register");
                        if (p["result"].ToString() == "0")
                        {
                            return 1;
                        }
                        else
                        {
                            return -1;
                        }

                    }
                    else
                    {
                        outData = "接口参数错误";
                        WriteLog(inData, outData, "Register");
                        return -1;
                    }

                }
                else
                {
                    // With the interface switched off, nothing is sent and the method returns 1
                    // with a message.
                    outData = "接口关闭";
                    WriteLog(inData, outData, "Register");
                    return 1;
                }
            }
            catch
            {
                // Any exception ends here with -1 and a fixed message, whether it comes from the
                // database, the network, JSON parsing or a short input.
                outData = "接口访问失败";
                WriteLog(inData, outData, "Register");
                return -1;
            }
        }
        #endregion
        #region 申请静态码接口入参
        /// <summary>
        /// Builds the apply-static request from three parts: certType, certID and the holder's
        /// name. It uses the same time, terminal secret and signature steps as jsonRegisterData.
        /// </summary>
        public string jsonStaticApplyData(string[] inData)
        {

            staticApply.institutionID = getParam("institutionID", "healthParam");//机构编码
            staticApply.terminalID = getParam(GetMacAddress(), "terminalID");//终端号
            staticApply.time = time();//时间
            staticApply.certType = inData[0];
            staticApply.certID = inData[1];
            staticApply.familyName = inData[2];
            staticApply.terminalSecret = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(getTerminalSecret(staticApply.time));
            apiv.appid = getParam("appid", "healthParam");
            apiv.nonce_Str = noncestr();
            secretkey = getParam("secretkey", "healthParam");
            apiv.sign = signStr(apiv.appid, secretkey, staticApply.time, apiv.nonce_Str);
            apiv.time = staticApply.time;
            staticApply.mac = "123";
            staticApply.aPIVerify = apiv;
            string jsonApplyParm = Newtonsoft.Json.JsonConvert.SerializeObject(staticApply);

            return jsonApplyParm;
        }
        #endregion

        #region 申请静态码 
        /// <summary>
        /// 申请静态码
        /// </summary>
        public int QRcodeStaticApply(string inData, ref string outData)
        {
            try
            {
                //判断接口是否开启
                if (getContorl() == "1")
                {
                    //参数数组
                    string[] strparts = split(inData);
                    // Exactly three parts are accepted; as in Ecardregister, input without '|'
                    // throws on Length and reaches the catch.
                    if (strparts.Length == 3)
                    {
                        //申请静态码接口入参
                        string jsonVerifyApplyData = jsonStaticApplyData(strparts);
                        System.IO.Stream stream = null;
                        System.IO.Stream outstream = null;
                        System.IO.StreamReader reader = null;
                        string url = getParam("url", "healthParam") + "/QrCode/Apply-Static-By-Terminal";
                        System.Net.HttpWebRequest req = System.Net.WebRequest.Create(url) as System.Net.HttpWebRequest;
                        req.Method = "POST";
                        req.ContentType = "application/json";
                        byte[] data = Encoding.UTF8.GetBytes(jsonVerifyApplyData);
                        req.ContentLength = data.Length;
                        stream = req.GetRequestStream();
                        stream.Write(data, 0, data.Length);
                        stream.Close();
                        System.Net.HttpWebResponse resp = req.GetResponse() as System.Net.HttpWebResponse;
                        System.Net.HttpWebResponse resp1 = req.GetResponse() as System.Net.HttpWebResponse;
                        outstream = resp1.GetResponseStream();
                        reader = new System.IO.StreamReader(outstream, Encoding.UTF8);
                        outData = reader.ReadToEnd();          
                        reader.Close();
                        resp.Close();
                        resp1.Close();
                        string family="";
                        // The reply is bound to staticApplyOutdata, whose optional family list
                        // carries a code and a name for each further member.
                        staticApplyOutdata data1 = Newtonsoft.Json.JsonConvert.DeserializeObject<staticApplyOutdata>(outData);
                        if (data1.family != null)
                        {
                            // family stays empty when the reply has no family list.
                            foreach(staticApplyData lis in data1.family)
                            {
                                family = family + lis.staticQrcode + "|" + lis.name + ";";
                            }
                        }

                        // outData starts as result|qrcode|name|message|mac followed by ';'. Each
                        // family member then adds qrcode|name;. The Substring drops the final ';'.
                        // With no family, ...|mac; becomes ...|mac, and with members q1/n1 and
                        // q2/n2 it ends ...|mac;q1|n1;q2|n2.
                        outData = data1.result + "|" + data1.data.staticQrcode + "|" + data1.data.name + "|" + data1.message + "|" + data1.mac + ";" + family;
                        outData = outData.Substring(0, outData.Length - 1);
                        WriteLog(hideSecret(jsonVerifyApplyData), outData, "Verify-Apply");
                        // Only a result of 0 returns 1; any other result returns -1, with the
                        // flattened reply still in outData.
                        if (data1.result == "0")
                        {
                            return 1;
                        }
                        else
                        {
                            return -1;
                        }

                    }
                    else
                    {
                        outData = "传入参数错误";
                        WriteLog(inData, outData, "Verify-Apply");
                       
                        return -1;
                    }

                }
                else
                {
                    outData = "接口关闭";
                    WriteLog(inData, outData, "Verify-Apply");
                    return 1;
                }
            }
            catch
            {
                outData = "接口访问失败";
                WriteLog(inData, outData, "Verify-Apply");
                return -1;

            }
        }
        #endregion

        #region 验证静态码接口入参
        /// <summary>
        /// Builds the verify request from four parts: the scanned code text, channelCode,
        /// medStepCode and a HIS department code. No terminal secret is fetched for this request.
        /// </summary>
        public string jsonStaticVerifyData(string[] inData)
        {
            verify.institutionID = getParam("institutionID", "healthParam");//机构编码
            // The terminal ID for verifying comes from the readTerminalID dictionary type, not
            // terminalID as in the other builders.
            verify.terminalID = getParam(GetMacAddress(), "readTerminalID");//终端号
            verify.time = time();//时间
            verify.data = inData[0];
            verify.channelCode = inData[1];
            verify.medStepCode = inData[2];
            // The HIS department code is translated through getDepart; an unknown code or a lookup
            // error yields A79.
            verify.officeCode = getDepart(inData[3]);
            apiv.appid = getParam("appid", "healthParam");
            apiv.nonce_Str = noncestr();
            secretkey = getParam("secretkey", "healthParam");
            apiv.sign = signStr(apiv.appid, secretkey, verify.time, apiv.nonce_Str);
            apiv.time = verify.time;
            verify.mac = "";
            verify.aPIVerify = apiv;
            string jsonStaticVerifyParm = Newtonsoft.Json.JsonConvert.SerializeObject(verify);
            return jsonStaticVerifyParm;
        }
        #endregion
        #region 验证静态码
        /// <summary>
        /// 验证静态码
        /// </summary>
        public int QRcodeStaticVerify(string inData, ref string outData)
        {
            try
            {
                //判断接口是否开启
                if (getContorl() == "1")
                {
                    //参数数组
                    string[] strparts = split(inData);
                    // Exactly four parts are accepted; input without '|' throws on Length and
                    // reaches the catch.
                    if (strparts.Length == 4)
                    {
                        //验证静态码接口入参
                        string jsonStaticVerifyData1 = jsonStaticVerifyData(strparts);
                        System.IO.Stream stream = null;
                        System.IO.Stream outstream = null;
                        System.IO.StreamReader reader = null;
                        string url = getParam("url", "healthParam") + "/QRcode/Verify-Static-By-Terminal";
                        System.Net.HttpWebRequest req = System.Net.WebRequest.Create(url) as System.Net.HttpWebRequest;
                        req.Method = "POST";
                        req.ContentType = "application/json";
                        byte[] data = Encoding.UTF8.GetBytes(jsonStaticVerifyData1);
                        req.ContentLength = data.Length;
                        stream = req.GetRequestStream();
                        stream.Write(data, 0, data.Length);
                        stream.Close();
                        System.Net.HttpWebResponse resp = req.GetResponse() as System.Net.HttpWebResponse;
                        System.Net.HttpWebResponse resp1 = req.GetResponse() as System.Net.HttpWebResponse;
                        outstream = resp1.GetResponseStream();
                        reader = new System.IO.StreamReader(outstream, Encoding.UTF8);
                        outData = reader.ReadToEnd();
                        reader.Close();
                        resp.Close();
                        resp1.Close();
                        // The reply is bound to staticVerifyOutdata, whose data may carry resident
                        // and entity card details.
                        staticVerifyOutdata data1 = Newtonsoft.Json.JsonConvert.DeserializeObject<staticVerifyOutdata>(outData);
                       
                        string cardInfo = "";
                        // The log written next holds only result|message; the resident details are
                        // appended afterwards.
                        outData = data1.result + "|" + data1.message;
                        // This request is logged without hideSecret; staticVerify has no
                        // terminalSecret field.
                        WriteLog(jsonStaticVerifyData1, outData, "Verify-Static");
                            if (data1.result == "0")
                            {

                            if (data1.data != null)
                            {
                                if (data1.data.residentInfoModel != null)
                                {
                                    Data data3 = data1.data;
                                    // With resident data present, outData grows to
                                    // result|message|name|cardNumber|gender|nation|birthDate|address|phone.
                                    outData = outData + "|" + data3.residentInfoModel.name + "|" + data3.entityCardModel.cardNumber + "|" + data3.residentInfoModel.gender + "|" + data3.residentInfoModel.nation + "|" + data3.residentInfoModel.birthDate + "|" + data3.residentInfoModel.address + "|" + data3.residentInfoModel.phone;


                                }
                            }
                            // A result of 0 returns 1 even when no resident data came back,
                            // leaving outData as result|message.
                            return 1;

                        }
                            else
                            {
                                return -1;
                            }

                    }
                    else
                    {
                        outData = "传入参数错误";
                        WriteLog(inData, outData, "Verify-Static");
                       
                        return -1;
                    }

                }
                else
                {
                    outData = "接口关闭";
                    WriteLog(inData, outData, "Verify-Static");
                    return 1;
                }
            }
            catch
            {
                outData = "接口访问失败";
                WriteLog(inData, outData, "Verify-Static");
                return -1;

            }
        }
        #endregion


        #region 健康卡是否存在接口入参
        /// <summary>
        /// Builds the exists request from two parts, certType and certID, with the same time,
        /// terminal secret and signature steps as the other builders.
        /// </summary>
        public string jsonECardExistsData(string[] inData)
        {
            exist.institutionID = getParam("institutionID", "healthParam");//机构编码
            exist.terminalID = getParam(GetMacAddress(), "terminalID");//终端号
            exist.time = time();//时间
            exist.certType = inData[0];
            exist.certID = inData[1];
            exist.terminalSecret = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(getTerminalSecret(exist.time));
            apiv.appid = getParam("appid", "healthParam");
            apiv.nonce_Str = noncestr();
            secretkey = getParam("secretkey", "healthParam");
            apiv.sign = signStr(apiv.appid, secretkey, exist.time, apiv.nonce_Str);
            apiv.time = exist.time;
            exist.aPIVerify = apiv;
            exist.mac = "";
            string jsonECardExistParm = Newtonsoft.Json.JsonConvert.SerializeObject(exist);
            return jsonECardExistParm;
        }
        #endregion

        #region 健康卡是否存在接口  
        /// <summary>
        /// 健康卡是否存在接口  
        /// </summary>
        public int ECardExists(string inData, ref string outData)
        {
            try
            {
                //判断接口是否开启
                if (getContorl() == "1")
                {
                    //参数数组
                    string[] strparts = split(inData);
                    // Exactly two parts are accepted, for example a certificate type and number
                    // joined by one '|'.
                    if (strparts.Length == 2)
                    {
                        //健康卡是否存在接口入参
                        string jsonECardExistsData1 = jsonECardExistsData(strparts);
                        System.IO.Stream stream = null;
                        System.IO.Stream outstream = null;
                        System.IO.StreamReader reader = null;
                        string url = getParam("url", "healthParam") + "/ECard/Exist-By-Terminal";
                        System.Net.HttpWebRequest req = System.Net.WebRequest.Create(url) as System.Net.HttpWebRequest;
                        req.Method = "POST";
                        req.ContentType = "application/json";
                        byte[] data = Encoding.UTF8.GetBytes(jsonECardExistsData1);
                        req.ContentLength = data.Length;
                        stream = req.GetRequestStream();
                        stream.Write(data, 0, data.Length);
                        stream.Close();
                        System.Net.HttpWebResponse resp = req.GetResponse() as System.Net.HttpWebResponse;
                        System.Net.HttpWebResponse resp1 = req.GetResponse() as System.Net.HttpWebResponse;
                        outstream = resp1.GetResponseStream();
                        reader = new System.IO.StreamReader(outstream, Encoding.UTF8);
                        outData = reader.ReadToEnd();
                        reader.Close();
                        resp.Close();
                        resp1.Close();
                        Newtonsoft.Json.Linq.JObject p = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(outData);
                        // Returns 1 with result|data|message whenever the reply parses, whatever
                        // result it carries; this path writes no log entry.
                        outData = p["result"].ToString() + "|" + p["data"].ToString() + "|" + p["message"].ToString();
                        return 1;
                    }
                    else
                    {
                        outData = "传入参数错误";
                        WriteLog(inData, outData, "Exist");
                        return -1;
                    }

                }
                else
                {
                    // Unlike the other request methods, a closed interface returns -1 here.
                    outData = "接口关闭";
                    WriteLog(inData, outData, "Exist");
                    return -1;
                }
            }
            catch
            {
                outData = "接口访问失败";
                WriteLog(inData, outData, "Exist");
                return -1;

            }
        }
        #endregion
        #region 生成二维码图片
        /// <summary>
        /// 生成带透明二维码图像
        /// </summary>
        /// <param name="nr">二维码内容</param>
        public System.Drawing.Image createEwmImage(string nr)
        {
            //定义编码对象
            ThoughtWorks.QRCode.Codec.QRCodeEncoder qrCodeEncoder = new ThoughtWorks.QRCode.Codec.QRCodeEncoder();
            //设置编码测量
            qrCodeEncoder.QRCodeEncodeMode = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.BYTE; //编码方式(注意：BYTE能支持中文，ALPHA_NUMERIC扫描出来的都是数字)  
            qrCodeEncoder.QRCodeScale = 2;//大小(值越大生成的二维码图片像素越高)  
            // Version 6 fixes the symbol at 41 by 41 modules, so the content must fit that
            // version's capacity at error level M.
            qrCodeEncoder.QRCodeVersion = 6;//版本(注意：设置为0主要是由程序去计算，受纠错级别和编码字符M_个数影响)  
            qrCodeEncoder.QRCodeErrorCorrect = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.M; //错误效验、错误更正(有4个级别)  
            //生成二维码图片
            System.Drawing.Image image = qrCodeEncoder.Encode(nr);
            // The logo file touxiang.png is read from the application's startup folder and drawn
            // over the centre of the code.
            return CombinImage(image, System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "touxiang.png"));

        }

        /// <summary>
        /// 生成一个透明图像
        /// </summary>
        /// <param name="imgBack">二维码底图</param>
        /// <param name="destImg">中间图片</param>
        public static System.Drawing.Image CombinImage(System.Drawing.Image imgBack, string destImg)
        {   //从文件加载原图
            // FromFile throws if the file is missing or is not an image. This method has no catch,
            // so the exception reaches the caller.
            System.Drawing.Image img = System.Drawing.Image.FromFile(destImg);
            //判断中间图片尺寸是否符合  
            if (img.Height != 20 || img.Width != 20)
            {//调整中间图片尺寸     
                System.Drawing.Image logo = img;
                // A logo of any other size is scaled to 20 by 20 pixels, and the loaded original
                // is disposed.
                img = KiResizeImage(logo, 20, 20, 0);
                logo.Dispose();
            }
            //从指定二维码图片创建绘图面   
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(imgBack);
            // The code image is redrawn onto itself at full size. The logo is then drawn with both
            // offsets taken from the width: for a 90-pixel-wide code, a 20-pixel logo sits at
            // 35,35.
            g.DrawImage(imgBack, 0, 0, imgBack.Width, imgBack.Height);//绘制二维码底图  
            //计算中间图片位置   
            g.DrawImage(img, imgBack.Width / 2 - img.Width / 2, imgBack.Width / 2 - img.Width / 2, img.Width, img.Height);
            g.Dispose();
            img.Dispose();
            //回收中间图片占用内存    
            GC.Collect();
            // The returned image is the same object that was passed in, now with the logo drawn on
            // it.
            return imgBack;
        }
            /// <summary>
            /// 调整图片尺寸
            /// </summary>
            public static System.Drawing.Image KiResizeImage(System.Drawing.Image bmp, int newW, int newH, int Mode)
        {
            try
            {
                // Draws the whole source into a new newW by newH bitmap with bicubic
                // interpolation, stretching it if the aspect ratio differs. Any failure returns
                // null.
                System.Drawing.Image b = new System.Drawing.Bitmap(newW, newH);
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b);
                // 插值算法的质量   
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                // The source rectangle covers the whole image in pixels, so the full logo is
                // scaled rather than cropped.
                g.DrawImage(bmp, new System.Drawing.Rectangle(0, 0, newW, newH), new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.GraphicsUnit.Pixel);
                g.Dispose();
                return b;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        /// <summary>
        /// 签名随机字符串
        /// </summary>
        public string noncestr()
        {


            // Four bytes from the cryptographic generator seed System.Random. Random then picks
            // eight characters from the 62 digits and letters below, giving something like
            // a1B2c3D4.
            byte[] Rand = new byte[4];
            new System.Security.Cryptography.RNGCryptoServiceProvider().GetBytes(Rand);
            Random random = new Random(BitConverter.ToInt32(Rand, 0));
            string strrandChar = null;
            string strSources = "";
            strSources += "0123456789";
            strSources += "abcdefghijklmnopqrstuvwxyz";
            strSources += "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            //循环生成随机数
            for (int i = 0; i < 8; i++)
                strrandChar += strSources.Substring(random.Next(0, strSources.Length), 1);
            return strrandChar;
        }
        /// <summary>
        /// 获取签名验证
        /// </summary>
        public string signStr(string appid, string secretkey, string time, string nonce_str)
        {
            string signStr;
            // The signed text is appid&time&nonce, with appid and the key read again from the
            // healthParam dictionary. With appid A, time T and nonce N, the input is A&T&N.
            signStr = getParam("appid", "healthParam") + "&" + time + "&" + nonce_str;
            return ToBase64hmac(signStr, getParam("secretkey", "healthParam"));
        }

        /// <summary>
        /// 字符串转换为  Base64Hmac
        /// </summary>
        public static string ToBase64hmac(string strText, string strKey)
        {
            System.Security.Cryptography.HMACSHA1 hmac = new
                   System.Security.Cryptography.HMACSHA1(Encoding.UTF8.GetBytes(strKey));
            byte[] buff = hmac.ComputeHash(Encoding.UTF8.GetBytes(strText));
            // The 20-byte SHA-1 HMAC becomes 59 characters in the form AB-CD-..., then 40
            // lowercase hex digits. Those 40 ASCII bytes are Base64-encoded to 56 characters, so
            // the platform receives Base64 of the hex text, not of the raw digest.
            string base64search = BitConverter.ToString(buff);
            base64search =base64search.Replace("-","").ToLower();
            byte[] b64 = Encoding.Default.GetBytes(base64search);
            return Convert.ToBase64String(b64);
           
        }

        /// <summary>
        /// Returns the Base64 of the raw 20-byte digest, 28 characters long, unlike ToBase64hmac,
        /// which encodes the hex text.
        /// </summary>
        public string HMACSHA1Text(string EncryptText, string EncryptKey)
        {
            System.Security.Cryptography.HMACSHA1 getValue = new System.Security.Cryptography.HMACSHA1();
            getValue.Key = System.Text.Encoding.UTF8.GetBytes(EncryptKey);
            byte[] bytetext = System.Text.Encoding.UTF8.GetBytes(EncryptText);
             

            byte[] outText = getValue.ComputeHash(bytetext);
            return Convert.ToBase64String(outText);
        }

        /// <summary>
        /// 分隔字符串  :返回数组
        /// </summary>
        public string[] split(string str)
        {
            // Returns null when str has no '|'. Otherwise it returns every part, including empty
            // ones from adjacent or trailing separators; for example, a||b gives three parts.
            string[] strparts = null;
            if (str.Contains("|"))
            {
                strparts = str.Split(new Char[] { '|' });
            }

            return strparts;
        }

        #region Log

        /// <summary>
        /// 写入Log
        /// </summary>
        public void WriteLog(string inParm, string outParm, string method)
        {
            // Logging failures are swallowed, so they never change a request's result.
            try
            {
                // Writes one log file per day, named from the current date in yyyyMMdd form plus
                // .log, under healthCardLog in the startup folder. The folder is created on first
                // use.
                string logFile = DateTime.Now.ToString("yyyyMMdd");

                string strPath = System.Windows.Forms.Application.StartupPath + @"\healthCardLog";

                if (!System.IO.Directory.Exists(strPath))
                {
                    System.IO.Directory.CreateDirectory(strPath);
                }

                string loadlog = logFile + ".log";
                loadlog = strPath + @"\" + loadlog;
                // The writer opens in append mode, so repeated calls add entries to the day's
                // file.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(loadlog, true, Encoding.UTF8);
                StringBuilder sb = new StringBuilder();

                // Each entry has four lines (time, method, input and output) and a row of
                // asterisks. WriteLine then adds a blank line after the block.
                sb.Append("交  易  时  间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n");
                sb.Append("程  序  方  法：" + method + "\r\n");
                sb.Append("入          参：" + inParm + "\r\n");
                sb.Append("出          参：" + outParm + "\r\n");
                sb.Append("****************************************************************************************************\r\n");

                sw.WriteLine(sb.ToString());
                sw.Flush();
                sw.Close();
                sw = null;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 日志中隐藏终端密钥
        /// </summary>
        private string hideSecret(string json)
        {
            try
            {
                // Parses the request, masks terminalSecret if present and reserialises it
                // compactly. Text that is not a JSON object is logged unchanged.
                Newtonsoft.Json.Linq.JObject p = Newtonsoft.Json.Linq.JObject.Parse(json);
                if (p["terminalSecret"] != null)
                {
                    p["terminalSecret"] = "******";
                }
                return p.ToString(Newtonsoft.Json.Formatting.None);
            }
            catch
            {
                return json;
            }
        }

        #endregion
        #region 数据库
        public static System.Data.OracleClient.OracleConnection connection()
        {


            // Opens a new connection from the HIS connection string in the application config; the
            // caller owns it and closes it.
            string constr = System.Configuration.ConfigurationManager.ConnectionStrings["HIS"].ConnectionString;

            System.Data.OracleClient.OracleConnection con = new System.Data.OracleClient.OracleConnection(constr);
            con.Open();
            return con;
        }
        #endregion
        #region 获取配置信息
        /// <summary>
        /// 获取配置信息 param 值 type 类型 healthParam
        /// </summary>
        public string getParam(string param, string type)
        {
            System.Data.OracleClient.OracleConnection con = null;
            try
            {
                // Looks up the valid dictionary name for a code and a type. When no row matches,
                // the row with code default and the same type is used.
                string sql = "select y.name from com_dictionary y where  y.code=:code and y.type=:type and y.valid_state=1  ";
                con = connection();
                System.Data.OracleClient.OracleCommand cmd = new System.Data.OracleClient.OracleCommand();
                cmd.Connection = con;
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("code", (object)param ?? DBNull.Value);
                cmd.Parameters.AddWithValue("type", (object)type ?? DBNull.Value);
                string parm = ""; ;
                // The query runs once to test for null and again to read the value. An exception
                // returns "", and the connection is closed either way.
                if (cmd.ExecuteOracleScalar() == null)
                {
                    // The fallback query changes only the code; the type parameter is added again
                    // after Clear.
                    sql = "select y.name from com_dictionary y where  y.code='default' and y.type=:type and y.valid_state=1  ";
                    cmd.Connection = con;
                    cmd.CommandText = sql;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("type", (object)type ?? DBNull.Value);
                    // If the default row is missing too, ToString on null throws, and getParam
                    // returns an empty string.
                    parm = cmd.ExecuteOracleScalar().ToString();
                    con.Close();
                    return parm;
                }
                else
                {
                    parm = cmd.ExecuteOracleScalar().ToString();
                }
                con.Close();
                return parm;

            }
            catch
            {
                // Any error, including a missing connection string, gives an empty string, which
                // callers use as-is, for example as the base URL.
                return "";
            }
            finally
            {
                // The finally closes the connection on every path; closing an already closed
                // connection is allowed.
                if (con != null)
                    con.Close();
            }

        }
        /// <summary>
        /// 获取科室编码
        /// </summary>
        public string getDepart(string departCode)
        {
            System.Data.OracleClient.OracleConnection con = null;
            try
            {
                // Maps a HIS department code to the platform office code. A kzlcode of 69 becomes
                // A79, and any other kzlcode gets an A prefix; for example, 12 becomes A12.
                string sql = "select decode (h.kzlcode,'69','A79','A'|| h.kzlcode) from kzl_match h where h.yytype='dept'and h.yycode=:code  ";
                con = connection();
                System.Data.OracleClient.OracleCommand cmd = new System.Data.OracleClient.OracleCommand();
                cmd.Connection = con;
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("code", (object)departCode ?? DBNull.Value);
                string parm = cmd.ExecuteOracleScalar().ToString();
                con.Close();
                return parm;

            }
            catch
            {
                // No match or any error returns A79, the same value as the 69 mapping.
                return "A79";
            }
            finally
            {
                if (con != null)
                    con.Close();
            }

        }

        /// <summary>
        /// 分隔字符串  :返回数组
        /// </summary>
        public string[] split1(string str)
        {
            // Same as split but on ':'; returns null when there is no colon.
            string[] strparts = null;
            if (str.Contains(":"))
            {
                strparts = str.Split(new Char[] { ':' });
            }

            return strparts;
        }

        /// <summary>
        /// 根据His健康卡号 查询医保扫码验证
        /// </summary>
        public string getCardNo(string healthCardNo)
        {
            System.Data.OracleClient.OracleConnection con = null;
            try
            {
                // Only the part after the first ':' is used as markno; for example, X:123 gives
                // 123. Input without a colon queries with an empty markno.
                string[] b = split1(healthCardNo);
                String cardno = "" ;
                if (b != null)
                {
                    cardno = b[1];
                }

                // Returns the card_no of the valid type-3 account card with this markno. No row or
                // an error gives an empty string.
                string sql = "select d.card_no from fin_opb_accountcard d where d.markno=:markno and d.type=3 and d.state=1  ";
                con = connection();
                System.Data.OracleClient.OracleCommand cmd = new System.Data.OracleClient.OracleCommand();
                cmd.Connection = con;
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("markno", (object)cardno ?? DBNull.Value);
                string parm = cmd.ExecuteOracleScalar().ToString();
                con.Close();
                return parm;

            }
            catch
            {
                return "";
            }
            finally
            {
                if (con != null)
                    con.Close();
            }

        }
        #endregion
        #region 获取是否开启
        public string getContorl( )
        {
            System.Data.OracleClient.OracleConnection con = null;
            try
            {
                // Reads the healthcardflag control value; the four request methods proceed only
                // when it is 1.
                string sql = "select t.control_value  from com_controlargument t where t.control_code = 'healthcardflag'  ";
                con = connection();
                System.Data.OracleClient.OracleCommand cmd = new System.Data.OracleClient.OracleCommand();
                cmd.Connection = con;
                cmd.CommandText = sql;
                string parm = cmd.ExecuteOracleScalar().ToString();
                // A stored -1 is reported as 0, and a missing row or any error also gives 0.
                if (parm == "-1")
                {
                    con.Close();
                    return "0";
                }
                else { 
                con.Close();
                return parm;
                }

               

            }
            catch
            {
                return "0";
            }
            finally
            {
                if (con != null)
                    con.Close();
            }

        }
        #endregion
        #region 异步验证静态码
        /// <summary>
        /// 委托类型
        /// </summary>
        public delegate int QRcodeStaticVerifyHandler(string inData, ref string outData);

        /// <summary>
        /// 异步验证
        /// </summary>
        public int asynQRcodeStaticVerify(string inData, ref string outData)
        {
            try
            {
                // QRcodeStaticVerify runs on a thread-pool thread through BeginInvoke. This method
                // returns 1 as soon as the call is queued, and the verification does not update
                // its outData.
                QRcodeStaticVerifyHandler handler = QRcodeStaticVerify;
                //异步调用验证
                IAsyncResult asynValidate = handler.BeginInvoke(inData, ref outData, new AsyncCallback(callBack), null);
                return 1;
            }
            catch
            {
                // -1 is returned only when queuing itself throws.
                return -1;
            }
        }

        /// <summary>
        /// 回调函数
        /// </summary>
        public static void callBack(IAsyncResult result)
        {
            try
            {
                // The delegate is recovered from the AsyncResult so that EndInvoke can complete
                // the call. The reply text lands in a local variable and is discarded, and any
                // exception from the verification is swallowed here.
                QRcodeStaticVerifyHandler asynHander = (QRcodeStaticVerifyHandler)((System.Runtime.Remoting.Messaging.AsyncResult)result).AsyncDelegate;
                string outData="";
                asynHander.EndInvoke(ref outData, result);
                
            }
            catch
            {
            }
        }

        #endregion
        #endregion
        #region 变量 


        /// <summary>
        /// Request objects kept between calls and refilled by the builders. apiv is shared by all
        /// four request kinds, so each build overwrites the signature left by the previous one.
        /// </summary>
        ECardRegister register = new ECardRegister();
        aPIVerify apiv = new aPIVerify();
        residentInfo resi = new residentInfo();
        EcardApply staticApply = new EcardApply();
        staticVerify verify = new staticVerify();
        EcardExists exist = new EcardExists();
        registerChild child = new registerChild();
        public string appid = "11";
        public string secretkey = "";
        /// <summary>
        /// Holds the last parsed reply from time().
        /// </summary>
        curTime curTime = new curTime();
        #endregion 

       

    }
}
