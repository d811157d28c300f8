/*
 * Exposes application settings as static members of the nested Self class, and reads each one only
 * when it is first needed rather than all at startup. A static constructor first copies every
 * appSettings entry whose key begins with TakeNumber into a private dictionary, which the two
 * GetTakeNumberValue overloads search. Every named property instead asks Config.GetValue, or in
 * two cases AppSettings directly, using its own key. Most text properties and all integer
 * properties keep what they read in a backing field, while the boolean properties keep a value
 * only once one is assigned. Because all state is static, an assigned value applies to the whole
 * process until it is assigned again.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;

namespace Util
{
    /// <summary>
    /// Holds no members of its own; every setting is reached through the nested static class, as in
    /// GlobalVariables.Self.WaitTime.
    /// </summary>
    public class GlobalVariables
    {
        /// <summary>
        /// 配置参数
        /// </summary>
        public class Self
        {
            /// <summary>
            /// Holds only the TakeNumber-prefixed entries. It is filled once by the static
            /// constructor and never changed afterwards. Its default comparer is ordinal and
            /// case-sensitive, so a lookup must use the key's case exactly as it is written in the
            /// configuration file.
            /// </summary>
            private static Dictionary<string, string> dic;


            #region 构造函数
            /// <summary>
            /// Runs once, before the first access to any static member of Self, including the lazy
            /// properties that never touch dic. If reading configuration throws here, the runtime
            /// wraps the error in a TypeInitializationException, and every later access to Self
            /// fails the same way.
            /// </summary>
            static Self()
            {
                // AllKeys lists each key of the collection once, so the dic.Add call below cannot
                // meet a duplicate coming from this source.
                NameValueCollection appSettings = ConfigurationManager.AppSettings;
                dic = new Dictionary<string, string>();
                // The dictionary is filled in the order AllKeys returns the keys, but that order
                // does not matter because dic is only ever read by key.
                foreach (var key in appSettings.AllKeys)
                {
                    // The prefix test is case-sensitive and checks only the start of the key.
                    // TakeNumber1, TakeNumber12 and TakeNumberAbc are all copied, while
                    // takenumber1 and TakeDepNumberConfig are not.
                    if (key.StartsWith("TakeNumber")) {
                        // Values are copied exactly as read, without trimming or conversion, so a
                        // value with surrounding spaces keeps them when it comes back from
                        // GetTakeNumberValue.
                        dic.Add(key, appSettings[key]);
                    }
                }
            }
            #endregion


            #region 根据编号获取取号参数
            /// <summary>
            /// Builds the key from the number and returns null instead of throwing when that key is
            /// absent. For example, index 3 looks up TakeNumber3, and index 0 or -1 finds nothing
            /// unless a key such as TakeNumber0 or TakeNumber-1 was configured.
            /// </summary>
            public static string GetTakeNumberValue(int index)
            {
                // TryGetValue always writes its out argument, setting it to null on a miss, so
                // this initial null matters only for readability.
                string value = null;
                // The boolean result is ignored on purpose, because a miss already leaves value
                // null, and that null is what the method reports for an unknown index.
                dic.TryGetValue(string.Format("TakeNumber{0}", index), out value);
                return value;
            }
            #endregion

            #region 根据编号获取取号参数
            /// <summary>
            /// Unlike the int overload, this takes the full key and throws KeyNotFoundException
            /// when the key is missing, or ArgumentNullException for a null key. The match is
            /// case-sensitive, so TakeNumber2 and takeNumber2 are different keys.
            /// </summary>
            public static string GetTakeNumberValue(string key)
            {
                return dic[key];
            }
            #endregion


            #region 医院名称
            /// <summary>
            /// Backing field for HospitalName, which is declared much further down. It starts null,
            /// so the first get of that property reads configuration.
            /// </summary>
            private static string _hospitalName;
            #endregion

            /// <summary>
            /// Starts null and is filled by the property below on its first get. The same holds for
            /// the other eight TakeNumber fields.
            /// </summary>
            private static string _takeNumber1;
            /// <summary>
            /// These nine properties read through Config.GetValue, not through dic. A value
            /// assigned here therefore does not change what GetTakeNumberValue returns, and the two
            /// paths can disagree after a set.
            /// </summary>
            public static string TakeNumber1
            {
                get
                {
                    // A blank result is not kept in practice: if configuration yields null, empty
                    // text or white space, this test stays true and the next get asks
                    // Config.GetValue again.
                    if (string.IsNullOrWhiteSpace(_takeNumber1))
                        return _takeNumber1 = Config.GetValue("TakeNumber1");
                    else
                        return _takeNumber1;
                }
                // Assigning a blank string does not clear the setting, because the next get treats
                // the field as unset and reloads the configured value.
                set
                {
                    _takeNumber1 = value;
                }
            }
            private static string _takeNumber2;
            /// <summary>
            /// Same lazy pattern as TakeNumber1, with the key TakeNumber2 passed to
            /// Config.GetValue.
            /// </summary>
            public static string TakeNumber2
            {
                get
                {
                    // Once a non-blank value has been stored, later edits to the configuration
                    // file are not seen until the field is blanked through the setter.
                    if (string.IsNullOrWhiteSpace(_takeNumber2))
                        return _takeNumber2 = Config.GetValue("TakeNumber2");
                    else
                        return _takeNumber2;
                }
                set
                {
                    _takeNumber2 = value;
                }
            }
            private static string _takeNumber3;
            /// <summary>
            /// Reads the key TakeNumber3; a non-blank value read once is returned unchanged for the
            /// rest of the process.
            /// </summary>
            public static string TakeNumber3
            {
                get
                {
                    if (string.IsNullOrWhiteSpace(_takeNumber3))
                        return _takeNumber3 = Config.GetValue("TakeNumber3");
                    else
                        return _takeNumber3;
                }
                set
                {
                    _takeNumber3 = value;
                }
            }

            private static string _takeNumber4;
            /// <summary>
            /// Reads the key TakeNumber4 through the same blank-check cache as its neighbours.
            /// </summary>
            public static string TakeNumber4
            {
                get
                {
                    if (string.IsNullOrWhiteSpace(_takeNumber4))
                        return _takeNumber4 = Config.GetValue("TakeNumber4");
                    else
                        return _takeNumber4;
                }
                set
                {
                    _takeNumber4 = value;
                }
            }

            private static string _takeNumber5;
            /// <summary>
            /// Reads the key TakeNumber5, independently of whatever dic holds for the same key.
            /// </summary>
            public static string TakeNumber5
            {
                get
                {
                    if (string.IsNullOrWhiteSpace(_takeNumber5))
                        return _takeNumber5 = Config.GetValue("TakeNumber5");
                    else
                        return _takeNumber5;
                }
                set
                {
                    _takeNumber5 = value;
                }
            }

            private static string _takeNumber6;
            /// <summary>
            /// Reads the key TakeNumber6; assigning a non-blank string overrides configuration
            /// without touching the dictionary.
            /// </summary>
            public static string TakeNumber6
            {
                get
                {
                    if (string.IsNullOrWhiteSpace(_takeNumber6))
                        return _takeNumber6 = Config.GetValue("TakeNumber6");
                    else
                        return _takeNumber6;
                }
                set
                {
                    _takeNumber6 = value;
                }
            }
            private static string _takeNumber7;
            /// <summary>
            /// Reads the key TakeNumber7 with the same cache-until-non-blank rule.
            /// </summary>
            public static string TakeNumber7
            {
                get
                {
                    if (string.IsNullOrWhiteSpace(_takeNumber7))
                        return _takeNumber7 = Config.GetValue("TakeNumber7");
                    else
                        return _takeNumber7;
                }
                set
                {
                    _takeNumber7 = value;
                }
            }
            private static string _takeNumber8;
            /// <summary>
            /// Reads the key TakeNumber8 with the same cache-until-non-blank rule.
            /// </summary>
            public static string TakeNumber8
            {
                get
                {
                    if (string.IsNullOrWhiteSpace(_takeNumber8))
                        return _takeNumber8 = Config.GetValue("TakeNumber8");
                    else
                        return _takeNumber8;
                }
                set
                {
                    _takeNumber8 = value;
                }
            }
            private static string _takeNumber9;
            /// <summary>
            /// Reads the key TakeNumber9. There is no TakeNumber10 property, although
            /// GetTakeNumberValue(10) can still find such a key in dic.
            /// </summary>
            public static string TakeNumber9
            {
                get
                {
                    if (string.IsNullOrWhiteSpace(_takeNumber9))
                        return _takeNumber9 = Config.GetValue("TakeNumber9");
                    else
                        return _takeNumber9;
                }
                set
                {
                    _takeNumber9 = value;
                }
            }

            /// <summary>
            /// Not read or written by any member.
            /// </summary>
            private static string[] _takeNumber;

            /// <summary>
            /// Filled on first non-blank read of RptFileName, and overwritten directly by its
            /// setter.
            /// </summary>
            private static string _rptFileName;
            /// <summary>
            /// 打印机选择
            /// </summary>
            public static string RptFileName
            {
                get
                {
                    // A cached non-blank name survives later changes to the configuration file,
                    // because the field is only refreshed while it is blank.
                    if (string.IsNullOrWhiteSpace(_rptFileName))
                        return _rptFileName = Config.GetValue("RptFileName");
                    else
                        return _rptFileName;
                }
                set
                {
                    _rptFileName = value;
                }
            }

            /// <summary>
            /// Backing field for Printendtitle; like the other text fields, it starts null.
            /// </summary>
            private static string _printendtitle;

            /// <summary>
            /// The key passed to Config.GetValue is spelled exactly like the property, so renaming
            /// one without the other changes which setting is read.
            /// </summary>
            public static string Printendtitle
            {
                get
                {
                    if (string.IsNullOrWhiteSpace(_printendtitle))
                        return _printendtitle = Config.GetValue("Printendtitle");
                    else
                        return _printendtitle;
                }
                set
                {
                    _printendtitle = value;
                }
            }

            /// <summary>
            /// 医院名称
            /// </summary>
            public static string HospitalName
            {
                // Works on _hospitalName, which is declared near the top of the class rather than
                // next to this property.
                get
                {
                    if (string.IsNullOrWhiteSpace(_hospitalName))
                        return _hospitalName = Config.GetValue("HospitalName");
                    else
                        return _hospitalName;
                }
                set
                {
                    // A non-blank value assigned here replaces the configured name for every later
                    // caller in the process.
                    _hospitalName = value;
                }
            }



            /// <summary>
            /// Null means that no value has been assigned. Any assignment, even false, stops the
            /// configuration lookup.
            /// </summary>
            private static bool? _isDebug;
            /// <summary>
            /// 开启调试
            /// </summary>
            public static bool IsDebug
            {
                get
                {
                    // Until a value is assigned, this reads the configuration on every get.
                    if (_isDebug == null)
                        return Config.GetValue("IsDebug").ToBool();
                    else
                        return _isDebug.Value;
                }
                // The value parameter is a plain bool, so the field can never be set back to null
                // through this setter; once the property is set, configuration is no longer
                // consulted.
                set
                {
                    _isDebug = value;
                }
            }

            /// <summary>
            /// Unlike the boolean flags, the integer settings store the converted value, so
            /// configuration is read once as long as ToInt gives a non-null result.
            /// </summary>
            private static int? _buttonCount;
            /// <summary>
            /// 按钮数量
            /// </summary>
            public static int? ButtonCount
            {
                get
                {
                    // The assignment expression both fills the field and supplies the return
                    // value, so the first get and every later get return the same number.
                    if (_buttonCount == null)
                        return _buttonCount = Config.GetValue("ButtonCount").ToInt();
                    else
                        return _buttonCount;
                }
                set
                {
                    // Because the type is int?, assigning null makes the next get read
                    // configuration again; this is the only way to drop a cached integer.
                    _buttonCount = value;
                }
            }

            /// <summary>
            /// Same lazy integer pattern as ButtonCount. The property returns int?, so a caller
            /// that needs a plain int must handle a null result itself.
            /// </summary>
            private static int? _ButtonFontSize;
            /// <summary>
            /// 按钮字体大小
            /// </summary>
            public static int? ButtonFontSize
            {
                get
                {
                    if (_ButtonFontSize == null)
                        return _ButtonFontSize = Config.GetValue("ButtonFontSize").ToInt();
                    else
                        return _ButtonFontSize;
                }
                set
                {
                    _ButtonFontSize = value;
                }
            }

            /// <summary>
            /// Holds the pause value exactly as converted. No unit or range check is applied here,
            /// so zero or negative numbers pass through unchanged.
            /// </summary>
            private static int? _waitTime;
            /// <summary>
            /// 打印后暂停时间
            /// </summary>
            public static int? WaitTime
            {
                get
                {
                    // The number is converted and cached on the first get; assigning a value later
                    // replaces the cached number directly.
                    if (_waitTime == null)
                        return _waitTime = Config.GetValue("WaitTime").ToInt();
                    else
                        return _waitTime;
                }
                set
                {
                    _waitTime = value;
                }
            }

            /// <summary>
            /// Despite the Is prefix, this is an int? and not a bool. Callers compare the number
            /// themselves instead of getting the equals-1 test used by the bool flags.
            /// </summary>
            private static int? _isOpenSelfConfig;
            /// <summary>
            /// 是否开启科室 ID 配置
            /// </summary>
            public static int? IsOpenSelfConfig
            {
                get
                {
                    if (_isOpenSelfConfig == null)
                        return _isOpenSelfConfig = Config.GetValue("IsOpenSelfConfig").ToInt();
                    else
                        return _isOpenSelfConfig;
                }
                set
                {
                    _isOpenSelfConfig = value;
                }
            }

            /// <summary>
            /// Backing field for IsShowTips, another Is-named setting that is held as a number
            /// rather than a flag.
            /// </summary>
            private static int? _isShowTips;

            /// <summary>
            /// Returns the converted number as is; whether 1, 2 or any other value counts as on is
            /// decided by the callers.
            /// </summary>
            public static int? IsShowTips
            {
                get
                {
                    if (_isShowTips == null)
                        return _isShowTips = Config.GetValue("IsShowTips").ToInt();
                    else
                        return _isShowTips;
                }
                set
                {
                    _isShowTips = value;
                }
            }

            /// <summary>
            /// Boolean flags keep their field null until assigned, so the field here records an
            /// override, not a cached configuration value.
            /// </summary>
            private static bool? _IsShowPrint;
            /// <summary>
            /// 是否需要显示打印按钮
            /// </summary>
            public static bool IsShowPrint
            {
                get
                {
                    // Only a converted value of exactly 1 yields true; 0, 2 and -1 all yield
                    // false. The result is not stored, so the next get converts the configuration
                    // value again.
                    if (_IsShowPrint == null)
                        return Config.GetValue("IsShowPrint").ToInt() == 1;
                    else
                        return _IsShowPrint.Value;
                }
                // Assigning either true or false pins the flag for the rest of the process,
                // whatever the configuration later says.
                set
                {
                    _IsShowPrint = value;
                }
            }


            private static bool? _IsCheckPrintState;
            /// <summary>
            /// 是否需要获取打印机状态就绪值进行判断
            /// </summary>
            public static bool IsCheckPrintState
            {
                get
                {
                    // Same equals-1 rule as IsShowPrint, re-evaluated on every get until a value
                    // is assigned.
                    if (_IsCheckPrintState == null)
                        return Config.GetValue("IsCheckPrintState").ToInt() == 1;
                    else
                        return _IsCheckPrintState.Value;
                }
                set
                {
                    _IsCheckPrintState = value;
                }
            }


            /// <summary>
            /// Holds the value read for the PrintType key, under the same blank-means-unset rule as
            /// the other text settings.
            /// </summary>
            private static string _PrintType;

            /// <summary>
            /// 打印机类型
            /// </summary>
            public static string PrintType
            {
                get
                {
                    // White space counts as unset, so a PrintType configured as a single space is
                    // re-read on every get and never kept.
                    if (string.IsNullOrWhiteSpace(_PrintType))
                        return _PrintType = Config.GetValue("PrintType");
                    else
                        return _PrintType;
                }
                set
                {
                    _PrintType = value;
                }
            }

            private static bool? _IsShowSFZReadCard;
            /// <summary>
            /// 是否需要显示刷身份证按钮
            /// </summary>
            public static bool IsShowSFZReadCard
            {
                get
                {
                    // Evaluated afresh on each get until set, so a change to IsShowSFZReadCard in
                    // configuration takes effect on the next read if the configuration source
                    // reflects it.
                    if (_IsShowSFZReadCard == null)
                        return Config.GetValue("IsShowSFZReadCard").ToInt() == 1;
                    else
                        return _IsShowSFZReadCard.Value;
                }
                set
                {
                    _IsShowSFZReadCard = value;
                }
            }

            private static bool? _IsShowSBKReadCard;

            /// <summary>
            /// 是否需要显示刷社保卡按钮
            /// </summary>
            public static bool IsShowSBKReadCard
            {
                get
                {
                    // Same equals-1 test, applied to the IsShowSBKReadCard key.
                    if (_IsShowSBKReadCard == null)
                        return Config.GetValue("IsShowSBKReadCard").ToInt() == 1;
                    else
                        return _IsShowSBKReadCard.Value;
                }
                set
                {
                    _IsShowSBKReadCard = value;
                }
            }

            private static bool? _IsShowYBKReadCard;
            /// <summary>
            /// 是否需要显示刷诊疗卡按钮
            /// </summary>
            public static bool IsShowYBKReadCard
            {
                get
                {
                    // Same equals-1 test, applied to the IsShowYBKReadCard key.
                    if (_IsShowYBKReadCard == null)
                        return Config.GetValue("IsShowYBKReadCard").ToInt() == 1;
                    else
                        return _IsShowYBKReadCard.Value;
                }
                set
                {
                    _IsShowYBKReadCard = value;
                }
            }


            private static bool? _IsShowEHReadCard;
            /// <summary>
            /// 是否需要显示刷E号通按钮
            /// </summary>
            public static bool IsShowEHReadCard
            {
                get
                {
                    // Same equals-1 test, applied to the IsShowEHReadCard key.
                    if (_IsShowEHReadCard == null)
                        return Config.GetValue("IsShowEHReadCard").ToInt() == 1;
                    else
                        return _IsShowEHReadCard.Value;
                }
                set
                {
                    _IsShowEHReadCard = value;
                }
            }

            private static bool? _IsShowCRD310ReadCard;
            /// <summary>
            /// 是否需要调用老的本地读卡器 部署另一个程序进行读卡交互
            /// </summary>
            public static bool IsShowCRD310ReadCard
            {
                get
                {
                    // Same equals-1 test, applied to the IsShowCRD310ReadCard key.
                    if (_IsShowCRD310ReadCard == null)
                        return Config.GetValue("IsShowCRD310ReadCard").ToInt() == 1;
                    else
                        return _IsShowCRD310ReadCard.Value;
                }
                set
                {
                    _IsShowCRD310ReadCard = value;
                }
            }

            private static bool? _IsHideDeptAndRoom;
            /// <summary>
            /// 是否隐藏科室诊室
            /// </summary>
            public static bool IsHideDeptAndRoom
            {
                get
                {
                    // A configured value of 1 makes this true; any other number, including 0,
                    // leaves it false.
                    if (_IsHideDeptAndRoom == null)
                        return Config.GetValue("IsHideDeptAndRoom").ToInt() == 1;
                    else
                        return _IsHideDeptAndRoom.Value;
                }
                set
                {
                    _IsHideDeptAndRoom = value;
                }
            }

            private static bool? _IsPrintSpecialField;
            /// <summary>
            /// 是否需要打印特殊字段IsPrintSpecialField
            /// </summary>
            public static bool IsPrintSpecialField
            {
                get
                {
                    // Same equals-1 test, applied to the IsPrintSpecialField key.
                    if (_IsPrintSpecialField == null)
                        return Config.GetValue("IsPrintSpecialField").ToInt() == 1;
                    else
                        return _IsPrintSpecialField.Value;
                }
                set
                {
                    _IsPrintSpecialField = value;
                }
            }

            /// <summary>
            /// Not read or written by any member.
            /// </summary>
            private static bool? _IsPrint;


            /// <summary>
            /// The key ColseTime1 is spelled the same as the property. Changing one without the
            /// other makes the lookup use a different key.
            /// </summary>
            private static int? _colseTime1;
            /// <summary>
            /// 关闭时间
            /// </summary>
            public static int? ColseTime1
            {
                get
                {
                    // Cached after the first conversion, like the other integer settings.
                    // ColseTime2 to ColseTime4 repeat this with their own keys and fields.
                    if (_colseTime1 == null)
                        return _colseTime1 = Config.GetValue("ColseTime1").ToInt();
                    else
                        return _colseTime1;
                }
                set
                {
                    _colseTime1 = value;
                }
            }

            private static int? _colseTime2;
            /// <summary>
            /// 关闭时间2
            /// </summary>
            public static int? ColseTime2
            {
                get
                {
                    // Reads ColseTime2 and is independent of ColseTime1; setting one never
                    // refreshes another.
                    if (_colseTime2 == null)
                        return _colseTime2 = Config.GetValue("ColseTime2").ToInt();
                    else
                        return _colseTime2;
                }
                set
                {
                    _colseTime2 = value;
                }
            }

            private static int? _colseTime3;
            /// <summary>
            /// 关闭时间3
            /// </summary>
            public static int? ColseTime3
            {
                get
                {
                    // Reads ColseTime3 and follows the same convert-once rule.
                    if (_colseTime3 == null)
                        return _colseTime3 = Config.GetValue("ColseTime3").ToInt();
                    else
                        return _colseTime3;
                }
                set
                {
                    _colseTime3 = value;
                }
            }

            private static int? _colseTime4;
            /// <summary>
            /// 关闭时间4
            /// </summary>
            public static int? ColseTime4
            {
                get
                {
                    // Reads ColseTime4 and follows the same convert-once rule.
                    if (_colseTime4 == null)
                        return _colseTime4 = Config.GetValue("ColseTime4").ToInt();
                    else
                        return _colseTime4;
                }
                set
                {
                    _colseTime4 = value;
                }
            }

            private static bool? _singleRecordBackMainForm;
            /// <summary>
            /// 单个就诊结束自动退出当前窗体到主窗体
            /// </summary>
            public static bool SingleRecordBackMainForm
            {
                get
                {
                    // True only for a converted value of 1, and checked again on every get until
                    // the setter pins it.
                    if (_singleRecordBackMainForm == null)
                        return Config.GetValue("SingleRecordBackMainForm").ToInt() == 1;
                    else
                        return _singleRecordBackMainForm.Value;
                }
                set
                {
                    _singleRecordBackMainForm = value;
                }
            }

            /// <summary>
            /// Backing field for RunClient; null until the first get or an assignment.
            /// </summary>
            private static int? _runClient;

            /// <summary>
            /// 运行客户端
            /// </summary>
            public static int? RunClient
            {
                get
                {
                    // Whatever number ToInt produces is cached; the code gives no meaning to
                    // particular values.
                    if (_runClient == null)
                        return _runClient = Config.GetValue("RunClient").ToInt();
                    else
                        return _runClient;
                }
                set
                {
                    _runClient = value;
                }
            }

            private static int? _Unlimitedaccess;

            /// <summary>
            /// 用户类型
            /// </summary>
            public static int? Unlimitedaccess
            {
                get
                {
                    // Same convert-once integer pattern, applied to the Unlimitedaccess key.
                    if (_Unlimitedaccess == null)
                        return _Unlimitedaccess = Config.GetValue("Unlimitedaccess").ToInt();
                    else
                        return _Unlimitedaccess;
                }
                set
                {
                    _Unlimitedaccess = value;
                }
            }

            private static string _drugDoctorId;
            /// <summary>
            /// 医生ID
            /// </summary>
            public static string DrugDoctorId
            {
                get
                {
                    // Text is cached once non-blank, so an identifier configured as empty text is
                    // looked up again on each get.
                    if (string.IsNullOrWhiteSpace(_drugDoctorId))
                        return _drugDoctorId = Config.GetValue("DrugDoctorId");
                    else
                        return _drugDoctorId;
                }
                set
                {
                    _drugDoctorId = value;
                }
            }

            private static string _selfDepID;
            /// <summary>
            /// 科室检验ID
            /// </summary>
            public static string SelfDepID
            {
                get
                {
                    // Reads the SelfDepID key; the numbered variants below use separate keys and
                    // fields.
                    if (string.IsNullOrWhiteSpace(_selfDepID))
                        return _selfDepID = Config.GetValue("SelfDepID");
                    else
                        return _selfDepID;
                }
                set
                {
                    _selfDepID = value;
                }
            }

            private static bool? _webST;
            /// <summary>
            /// 是否启用web服务
            /// </summary>
            public static bool webST
            {
                get
                {
                    // Lower-case name and key, webST; like the other flags, it needs a converted
                    // value of 1 to be true.
                    if (_webST == null)
                        return Config.GetValue("webST").ToInt() == 1;
                    else
                        return _webST.Value;
                }
                set
                {
                    _webST = value;
                }
            }

            private static string _selfDepID2;
            /// <summary>
            /// 科室检验2ID
            /// </summary>
            public static string SelfDepID2
            {
                get
                {
                    // Reads SelfDepID2 independently of SelfDepID and SelfDepID3.
                    if (string.IsNullOrWhiteSpace(_selfDepID2))
                        return _selfDepID2 = Config.GetValue("SelfDepID2");
                    else
                        return _selfDepID2;
                }
                set
                {
                    _selfDepID2 = value;
                }
            }

            private static string _selfDepID3;
            /// <summary>
            /// 科室检验3ID
            /// </summary>
            public static string SelfDepID3
            {
                get
                {
                    // Reads SelfDepID3 under the same blank-means-unset rule.
                    if (string.IsNullOrWhiteSpace(_selfDepID3))
                        return _selfDepID3 = Config.GetValue("SelfDepID3");
                    else
                        return _selfDepID3;
                }
                set
                {
                    _selfDepID3 = value;
                }
            }

            private static bool? _IsDongGuan;
            /// <summary>
            /// 是否是东莞
            /// </summary>
            public static bool IsDongGuan
            {
                get
                {
                    // Same equals-1 test, applied to the IsDongGuan key.
                    if (_IsDongGuan == null)
                        return Config.GetValue("IsDongGuan").ToInt() == 1;
                    else
                        return _IsDongGuan.Value;
                }
                set
                {
                    _IsDongGuan = value;
                }
            }
            private static bool? _showCheckIn;
            /// <summary>
            /// 是否需要显示签到
            /// </summary>
            public static bool showCheckIn
            {
                get
                {
                    // Lower-case name and key, showCheckIn, evaluated with the equals-1 rule until
                    // assigned.
                    if (_showCheckIn == null)
                        return Config.GetValue("showCheckIn").ToInt() == 1;
                    else
                        return _showCheckIn.Value;
                }
                set
                {
                    _showCheckIn = value;
                }
            }

            private static int? _IsShowWaitPersonNumber;

            /// <summary>
            /// 是否显示前面候诊人数
            /// </summary>
            public static int? IsShowWaitPersonNumber
            {
                get
                {
                    // Another Is-named setting held as int?. The converted number is cached and
                    // returned without being compared to 1.
                    if (_IsShowWaitPersonNumber == null)
                        return _IsShowWaitPersonNumber = Config.GetValue("IsShowWaitPersonNumber").ToInt();
                    else
                        return _IsShowWaitPersonNumber;
                }
                set
                {
                    _IsShowWaitPersonNumber = value;
                }
            }

            private static string _CloseStr;
            /// <summary>
            /// 关闭按钮文本
            /// </summary>
            public static string CloseStr
            {
                get
                {
                    // Returns the configured text verbatim. Blank text is treated as unset, so it
                    // cannot be cached.
                    if (string.IsNullOrWhiteSpace(_CloseStr))
                        return _CloseStr = Config.GetValue("CloseStr");
                    else
                        return _CloseStr;
                }
                set
                {
                    _CloseStr = value;
                }
            }

            /// <summary>
            /// The key TakeDepNumberConfig does not start with TakeNumber, so it is not copied into
            /// dic even when it is present in appSettings.
            /// </summary>
            private static string _TakeDepNumberConfig;
            /// <summary>
            /// 取号过程父类字段配置
            /// </summary>
            public static string TakeDepNumberConfig
            {
                get
                {
                    if (string.IsNullOrWhiteSpace(_TakeDepNumberConfig))
                        return _TakeDepNumberConfig = Config.GetValue("TakeDepNumberConfig");
                    else
                        return _TakeDepNumberConfig;
                }
                set
                {
                    _TakeDepNumberConfig = value;
                }
            }

            /// <summary>
            /// Null until assigned; the getter below never stores what it reads from configuration.
            /// </summary>
            private static bool? _Use_V81_Reader_Model;

            /// <summary>
            /// 是否使用新的自助机读卡模式(字符串字符)
            /// </summary>
            public static bool Use_V81_Reader_Model
            {
                get
                {
                    if (_Use_V81_Reader_Model == null)
                    {
                        // The key contains a dot, Use_V8.1_Reader_Model, while the property name
                        // uses V81, so the key cannot be found by searching for the property name.
                        var flag = Config.GetValue("Use_V8.1_Reader_Model");
                        // Accepts true in any letter case or the exact text 1. TRUE and True give
                        // true, while " 1", yes or 2 fall through. A null flag compares as smaller
                        // than "true", so it also falls through.
                        if (string.Compare(flag, "true", true) == 0 || flag== "1")
                        {
                            // Returned without being stored, so configuration is read and compared
                            // again on every get until a value is assigned.
                            return true;
                        }
                    }
                    // Reached when a value was assigned or when the configured flag did not match.
                    // With the field still null, the comparison with true is false, so the default
                    // result is false.
                    return _Use_V81_Reader_Model == true;
                }
                set
                {
                    _Use_V81_Reader_Model = value;
                }
            }

            private static string _V81_ReaderModelName_For_sbk;

            /// <summary>
            /// sbk模式下的读卡器名称
            /// </summary>
            public static string V81_ReaderModelName_For_sbk
            {
                get
                {
                    // The key is V8.1_ReaderModelName_For_sbk, with a dot, which differs from the
                    // property name; the other reader model names follow the same scheme.
                    if (string.IsNullOrWhiteSpace(_V81_ReaderModelName_For_sbk))
                        return _V81_ReaderModelName_For_sbk = Config.GetValue("V8.1_ReaderModelName_For_sbk");
                    else
                        return _V81_ReaderModelName_For_sbk;
                }
                set
                {
                    _V81_ReaderModelName_For_sbk = value;
                }
            }

            private static string _V81_ReaderModelName_For_ybk;

            /// <summary>
            /// ybk模式下的读卡器名称
            /// </summary>
            public static string V81_ReaderModelName_For_ybk
            {
                get
                {
                    // Reads V8.1_ReaderModelName_For_ybk and caches the name once it is non-blank.
                    if (string.IsNullOrWhiteSpace(_V81_ReaderModelName_For_ybk))
                        return _V81_ReaderModelName_For_ybk = Config.GetValue("V8.1_ReaderModelName_For_ybk");
                    else
                        return _V81_ReaderModelName_For_ybk;
                }
                set
                {
                    _V81_ReaderModelName_For_ybk = value;
                }
            }

            private static string _V81_ReaderModelName_For_sfz;

            /// <summary>
            /// sfz模式下的读卡器名称
            /// </summary>
            public static string V81_ReaderModelName_For_sfz
            {
                get
                {
                    // Reads V8.1_ReaderModelName_For_sfz and caches the name once it is non-blank.
                    if (string.IsNullOrWhiteSpace(_V81_ReaderModelName_For_sfz))
                        return _V81_ReaderModelName_For_sfz = Config.GetValue("V8.1_ReaderModelName_For_sfz");
                    else
                        return _V81_ReaderModelName_For_sfz;
                }
                set
                {
                    _V81_ReaderModelName_For_sfz = value;
                }
            }


            private static string _V81_ReaderModelName_For_jkm;

            /// <summary>
            /// jkm模式下的读卡器名称
            /// </summary>
            public static string V81_ReaderModelName_For_jkm
            {
                get
                {
                    // Reads V8.1_ReaderModelName_For_jkm and caches the name once it is non-blank.
                    if (string.IsNullOrWhiteSpace(_V81_ReaderModelName_For_jkm))
                        return _V81_ReaderModelName_For_jkm = Config.GetValue("V8.1_ReaderModelName_For_jkm");
                    else
                        return _V81_ReaderModelName_For_jkm;
                }
                set
                {
                    _V81_ReaderModelName_For_jkm = value;
                }
            }


            private static string _V81_ReaderModelName_For_Common;

            /// <summary>
            /// Common模式下的读卡器名称
            /// </summary>
            public static string V81_ReaderModelName_For_Common
            {
                get
                {
                    // Reads V8.1_ReaderModelName_For_Common and caches the name once it is
                    // non-blank.
                    if (string.IsNullOrWhiteSpace(_V81_ReaderModelName_For_Common))
                        return _V81_ReaderModelName_For_Common = Config.GetValue("V8.1_ReaderModelName_For_Common");
                    else
                        return _V81_ReaderModelName_For_Common;
                }
                set
                {
                    _V81_ReaderModelName_For_Common = value;
                }
            }

            private static string _DeCard_T6_4442_Password;

            /// <summary>
            /// 解析T6_4442默认密码配置
            /// </summary>
            public static string DeCard_T6_4442_Password
            {
                get
                {
                    // Read through Config.GetValue and kept in a static field for the rest of the
                    // process once it is non-blank.
                    if (string.IsNullOrWhiteSpace(_DeCard_T6_4442_Password))
                        return _DeCard_T6_4442_Password = Config.GetValue("DeCard_T6_4442_Password");
                    else
                        return _DeCard_T6_4442_Password;
                }
                set
                {
                    _DeCard_T6_4442_Password = value;
                }
            }

            private static int? _DeCard_T6_4442_Offset;
            /// <summary>
            /// T6_4442涉及到的偏移量
            /// </summary>
            public static int? DeCard_T6_4442_Offset
            {
                get
                {
                    // Converted once and cached; no range check is applied, so the number is
                    // handed to callers exactly as converted.
                    if (_DeCard_T6_4442_Offset == null)
                        return _DeCard_T6_4442_Offset = Config.GetValue("DeCard_T6_4442_Offset").ToInt();
                    else
                        return _DeCard_T6_4442_Offset;
                }
                set
                {
                    _DeCard_T6_4442_Offset = value;
                }
            }

            private static int? _DeCard_T6_4442_Len;
            /// <summary>
            /// Read and cached independently of DeCard_T6_4442_Offset, so changing one of the two
            /// settings never refreshes the other.
            /// </summary>
            public static int? DeCard_T6_4442_Len
            {
                get
                {
                    if (_DeCard_T6_4442_Len == null)
                        return _DeCard_T6_4442_Len = Config.GetValue("DeCard_T6_4442_Len").ToInt();
                    else
                        return _DeCard_T6_4442_Len;
                }
                set
                {
                    _DeCard_T6_4442_Len = value;
                }
            }


            private static string _DeCard_QS_T6_SBK_xPath_CardNo;
            /// <summary>
            /// TK6轻松读卡器类型涉及到的XML的卡号定位
            /// </summary>
            public static string DeCard_QS_T6_SBK_xPath_CardNo
            {
                get
                {
                    // Cached once non-blank, unlike its Name sibling below, which never stores
                    // what it reads.
                    if (string.IsNullOrWhiteSpace(_DeCard_QS_T6_SBK_xPath_CardNo))
                        return _DeCard_QS_T6_SBK_xPath_CardNo = Config.GetValue("DeCard_QS_T6_SBK_xPath_CardNo");
                    else
                        return _DeCard_QS_T6_SBK_xPath_CardNo;
                }
                set
                {
                    _DeCard_QS_T6_SBK_xPath_CardNo = value;
                }
            }

            private static string _DeCard_QS_T6_SBK_xPath_Name;
            /// <summary>
            /// TK6轻松读卡器类型涉及到的XML的姓名定位
            /// </summary>
            public static string DeCard_QS_T6_SBK_xPath_Name
            {
                get
                {
                    // Unlike the CardNo property, this getter bypasses Config.GetValue, reads
                    // AppSettings directly and never stores the result. Each get repeats the
                    // lookup until a non-blank value is assigned.
                    if (string.IsNullOrWhiteSpace(_DeCard_QS_T6_SBK_xPath_Name))
                    {
                        // The AppSettings indexer yields null for a missing key. That case becomes
                        // an empty string, so this property never returns null.
                        if (System.Configuration.ConfigurationManager.AppSettings["DeCard_QS_T6_SBK_xPath_Name"] != null)
                            return System.Configuration.ConfigurationManager.AppSettings["DeCard_QS_T6_SBK_xPath_Name"];
                        else
                            return "";
                    }
                    else
                        return _DeCard_QS_T6_SBK_xPath_Name;
                }
                set
                {
                    _DeCard_QS_T6_SBK_xPath_Name = value;
                }
            }

            private static string _DeCard_QS_T10_SFZ_xPath_CardNo;
            /// <summary>
            /// TK6轻松读卡器类型T10_SFZ涉及到的XML的卡号定位
            /// </summary>
            public static string DeCard_QS_T10_SFZ_xPath_CardNo
            {
                get
                {
                    // Same cached text pattern as the T6 CardNo path, applied to the
                    // DeCard_QS_T10_SFZ_xPath_CardNo key.
                    if (string.IsNullOrWhiteSpace(_DeCard_QS_T10_SFZ_xPath_CardNo))
                        return _DeCard_QS_T10_SFZ_xPath_CardNo = Config.GetValue("DeCard_QS_T10_SFZ_xPath_CardNo");
                    else
                        return _DeCard_QS_T10_SFZ_xPath_CardNo;
                }
                set
                {
                    _DeCard_QS_T10_SFZ_xPath_CardNo = value;
                }
            }

            private static string _DeCard_QS_T10_SFZ_xPath_Name;
            /// <summary>
            /// TK6轻松读卡器类型T10_SFZ涉及到的XML的姓名定位
            /// </summary>
            public static string DeCard_QS_T10_SFZ_xPath_Name
            {
                get
                {
                    // Mirrors DeCard_QS_T6_SBK_xPath_Name: it reads AppSettings directly, stores
                    // nothing and gives an empty string when the key is missing.
                    if (string.IsNullOrWhiteSpace(_DeCard_QS_T10_SFZ_xPath_Name))
                    {
                        // The key is read twice, once for the null test and once for the return
                        // value.
                        if (System.Configuration.ConfigurationManager.AppSettings["DeCard_QS_T10_SFZ_xPath_Name"] != null)
                            return System.Configuration.ConfigurationManager.AppSettings["DeCard_QS_T10_SFZ_xPath_Name"];
                        else
                            return "";
                    }
                    else
                        return _DeCard_QS_T10_SFZ_xPath_Name;
                }
                set
                {
                    _DeCard_QS_T10_SFZ_xPath_Name = value;
                }
            }


            private static bool? _IsShowReadCard_Common_v8_1;
            /// <summary>
            /// 使用通用读卡程序
            /// </summary>
            public static bool IsShowReadCard_Common_v8_1
            {
                get
                {
                    // Same equals-1 test, applied to the IsShowReadCard_Common_v8_1 key; nothing
                    // is cached until a value is assigned.
                    if (_IsShowReadCard_Common_v8_1 == null)
                        return Config.GetValue("IsShowReadCard_Common_v8_1").ToInt() == 1;
                    else
                        return _IsShowReadCard_Common_v8_1.Value;
                }
                set
                {
                    _IsShowReadCard_Common_v8_1 = value;
                }
            }

            private static bool? _IsShowSBKReadCard_v8_1;
            /// <summary>
            /// 使用自助机专用的社保卡读卡程序
            /// </summary>
            public static bool IsShowSBKReadCard_v8_1
            {
                get
                {
                    // Same equals-1 test, applied to the IsShowSBKReadCard_v8_1 key.
                    if (_IsShowSBKReadCard_v8_1 == null)
                        return Config.GetValue("IsShowSBKReadCard_v8_1").ToInt() == 1;
                    else
                        return _IsShowSBKReadCard_v8_1.Value;
                }
                set
                {
                    _IsShowSBKReadCard_v8_1 = value;
                }
            }

            private static bool? _IsShowJZKReadCard_v8_1;

            /// <summary>
            /// 使用自助机专用的就诊卡读卡程序
            /// </summary>
            public static bool IsShowJZKReadCard_v8_1
            {
                get
                {
                    // Same equals-1 test, applied to the IsShowJZKReadCard_v8_1 key.
                    if (_IsShowJZKReadCard_v8_1 == null)
                        return Config.GetValue("IsShowJZKReadCard_v8_1").ToInt() == 1;
                    else
                        return _IsShowJZKReadCard_v8_1.Value;
                }
                set
                {
                    _IsShowJZKReadCard_v8_1 = value;
                }
            }

            private static bool? _IsShowSFZReadCard_v8_1;
            /// <summary>
            /// 使用自助机专用的身份证读卡程序
            /// </summary>
            public static bool IsShowSFZReadCard_v8_1
            {
                get
                {
                    // Same equals-1 test, applied to the IsShowSFZReadCard_v8_1 key.
                    if (_IsShowSFZReadCard_v8_1 == null)
                        return Config.GetValue("IsShowSFZReadCard_v8_1").ToInt() == 1;
                    else
                        return _IsShowSFZReadCard_v8_1.Value;
                }
                set
                {
                    _IsShowSFZReadCard_v8_1 = value;
                }
            }

            private static int? _DeCard_T10_Common_Offset;
            /// <summary>
            /// T10_Common涉及到的偏移量
            /// </summary>
            public static int? DeCard_T10_Common_Offset
            {
                get
                {
                    // Converted once and cached, separately from the T6 offset, under its own key
                    // DeCard_T10_Common_Offset.
                    if (_DeCard_T10_Common_Offset == null)
                        return _DeCard_T10_Common_Offset = Config.GetValue("DeCard_T10_Common_Offset").ToInt();
                    else
                        return _DeCard_T10_Common_Offset;
                }
                set
                {
                    _DeCard_T10_Common_Offset = value;
                }
            }

            private static int? _DeCard_T10_Common_Len;
            /// <summary>
            /// Read and cached independently of DeCard_T10_Common_Offset; assigning null makes the
            /// next get read configuration again.
            /// </summary>
            public static int? DeCard_T10_Common_Len
            {
                get
                {
                    if (_DeCard_T10_Common_Len == null)
                        return _DeCard_T10_Common_Len = Config.GetValue("DeCard_T10_Common_Len").ToInt();
                    else
                        return _DeCard_T10_Common_Len;
                }
                set
                {
                    _DeCard_T10_Common_Len = value;
                }
            }

            private static string _NoticeTitle_5;
            /// <summary>
            /// 自助叫号温馨提醒的标题
            /// </summary>
            public static string NoticeTitle_5
            {
                get
                {
                    // Cached once non-blank; a title left empty in configuration is fetched again
                    // on every get.
                    if (string.IsNullOrWhiteSpace(_NoticeTitle_5))
                        return _NoticeTitle_5 = Config.GetValue("NoticeTitle_5");
                    else
                        return _NoticeTitle_5;
                }
                set
                {
                    _NoticeTitle_5 = value;
                }
            }

            private static string _NoticeContent_5;
            /// <summary>
            /// 自助叫号温馨提醒的内容
            /// </summary>
            public static string NoticeContent_5
            {
                get
                {
                    // Same blank-means-unset caching as NoticeTitle_5, applied to the
                    // NoticeContent_5 key.
                    if (string.IsNullOrWhiteSpace(_NoticeContent_5))
                        return _NoticeContent_5 = Config.GetValue("NoticeContent_5");
                    else
                        return _NoticeContent_5;
                }
                set
                {
                    _NoticeContent_5 = value;
                }
            }

            /// <summary>
            /// Not read or written by any member.
            /// </summary>
            private static bool? _IsTestPaperEnd;

            private static bool? _IsTalnoRex;
            /// <summary>
            /// 是否按三个科室合并取号(TalnoRex)
            /// </summary>
            public static bool IsTalnoRex
            {
                get
                {
                    // True only when the IsTalnoRex key converts to 1. The result is recomputed on
                    // every get until the setter pins it.
                    if (_IsTalnoRex == null)
                        return Config.GetValue("IsTalnoRex").ToInt() == 1;
                    else
                        return _IsTalnoRex.Value;
                }
                set
                {
                    _IsTalnoRex = value;
                }
            }

        }
    }
}
