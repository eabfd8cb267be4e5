/*
 * Builds a machine code from a network adapter MAC address and a processor ID, and checks
 * dash-separated registration codes against it. GetMachineCodeInt reads both hardware strings from
 * Program's static fields, interleaves them with MixString, and folds the result into an integer
 * with EncryptString. VerifyRegCodeCorrect turns that integer into capital letters with EncryptInt
 * and compares them with the letters GetKeyCodeFromRegisterCode pulls out of the third to fifth
 * sections of a code. VelifyRegCodeValidity separately checks the layout of a five-section code,
 * using letters 'A' to 'J' as digits 0 to 9. The class has no fields, so every call recomputes its
 * result.
 */
using System;

using System.Management;

using System.Net.NetworkInformation;

using Microsoft.Win32;

namespace SymGraph
{
    class SoftwareRegister
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SoftwareRegister()
        {
        }

        /// <summary>
        /// 获取第一块“实卡”网卡的MAC址
        /// </summary>
        /// <returns></returns>
        public string GetPhysicalNetAdapterMacAddress()
        {
            string macAddress = "";
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface adapter in adapters)
            {
                // One registry key per adapter, found by appending the adapter's Id and
                // "Connection" to a fixed network class path.
                string netCardRegistryPath =
                    "SYSTEM\\CurrentControlSet\\Control\\Network\\{4D36E972-E325-11CE-BFC1-08002BE10318}\\" +
                    adapter.Id + "\\Connection";
                RegistryKey keyCard = Registry.LocalMachine.OpenSubKey(netCardRegistryPath);
                // Adapters with no such key are skipped.
                if (keyCard != null)
                {
                    string IsPhysicalCard = keyCard.GetValue("PnpInstanceID", "").ToString();
                    int IsPciConnected = Convert.ToInt32(keyCard.GetValue("MediaSubType", 0));
                    // An adapter is chosen only if its PnpInstanceID is longer than three
                    // characters and starts with "PCI", and its MediaSubType is 1. The key is
                    // closed on both paths before the loop moves on or stops.
                    if (IsPhysicalCard.Length > 3 && IsPhysicalCard.Substring(0, 3) == "PCI" && IsPciConnected == 1)
                    {
                        macAddress = adapter.GetPhysicalAddress().ToString();
                        keyCard.Close();
                        break;
                    }

                    keyCard.Close();
                }
            }

            //清理无用对象
            adapters = null;
            // Empty when no adapter passes the test; otherwise the PhysicalAddress text, which is
            // hex digits with no separators.
            return macAddress;
        }

        /// <summary>
        /// 获取第一个可用的网卡的MAC地址
        /// </summary>
        /// <returns></returns>
        public string GetPhysicalNetAdapterMacAddress2()
        {
            ManagementClass clas = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = clas.GetInstances();
            string result = "";
            foreach (ManagementObject mo in moc)
            {
                // The loop never breaks, so each IP-enabled adapter overwrites the result and the
                // last one seen wins; the result stays empty when none is enabled.
                if ((bool)mo["IPEnabled"])
                {
                    result = mo["MacAddress"].ToString();
                    mo["Description"].ToString();
                    mo["ServiceName"].ToString();
                }

                mo.Dispose();
            }

            return result;
        }

        /// <summary>
        /// 获取CPUID
        /// </summary>
        /// <returns> CPUID </returns>
        public string GetProcessorID()
        {
            ManagementClass mc = new ManagementClass("Win32_Processor");
            ManagementObjectCollection moc = mc.GetInstances();
            String strCpuID = "";
            // Takes the first processor instance whose ProcessorId is not null and returns empty
            // if there is none.
            foreach (ManagementObject mo in moc)
            {
                if (mo["ProcessorId"] != null)
                {
                    strCpuID = mo["ProcessorId"].ToString();
                    mo.Dispose();
                    break;
                }

                mo.Dispose();
            }

            return strCpuID;
        }

        /// <summary>
        /// 反转字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string ReverseString(string str)
        {
            string newStr = "";
            // Builds the reversed copy one character at a time, so "abc" gives "cba"; an empty
            // string gives an empty result.
            for (int i = str.Length - 1; i >= 0; i--) //i从字符串长度开始递归到0..
            {
                newStr = newStr + str[i];
            }

            return newStr;
        }

        /// <summary>
        /// 穿插字符串
        /// </summary>
        /// <param name="str1"></param>
        /// <param name="str2"></param>
        /// <returns></returns>
        private string ShuttleString(string str1, string str2)
        {
            string newStr = "";
            int i = 0;
            // The longer string drives the loop and leads each pair; when the lengths are equal
            // the else branch runs, so str2 leads. For "BA" and "x" the result is "BxA", with
            // unmatched characters of the longer string appended alone.
            if (str1.Length > str2.Length)
            {
                foreach (char ch in str1)
                {
                    newStr = newStr + ch;
                    if (i < str2.Length)
                    {
                        newStr = newStr + str2[i];
                    }

                    i++;
                }
            }
            else
            {
                foreach (char ch in str2)
                {
                    newStr = newStr + ch;
                    if (i < str1.Length)
                    {
                        newStr = newStr + str1[i];
                    }

                    i++;
                }
            }

            return newStr;
        }

        /// <summary>
        /// 得到Cpuid和MacAddress混合加密之后的结果
        /// </summary>
        public string MixString(string str1, string str2)
        {
            // Example with str1 "ABCD" and str2 "xyz": str1 is longer, so it is reversed to
            // "DCBA". The halves are "DC"/"BA" and "x"/"yz". ShuttleString("DC","yz") gives "yDzC"
            // and ShuttleString("BA","x") gives "BxA", so the result is "yDzCBxA".
            string str1Former, str1Last, str2Former, str2Last;
            int intStr1Len = str1.Length;
            int intStr2Len = str2.Length;
            int intStr1Half = intStr1Len / 2;
            int intStr2Half = intStr2Len / 2;
            // Only the longer string is reversed; on equal lengths str2 is. The half lengths were
            // taken before the reversal, which keeps the length unchanged.
            if (intStr1Len > intStr2Len)
            {
                str1 = ReverseString(str1);
            }
            else
            {
                str2 = ReverseString(str2);
            }

            str1Former = str1.Substring(0, intStr1Half); //取出str1的前一半
            // With an odd length the second half gets the extra character.
            str1Last = str1.Substring(intStr1Half, intStr1Len - intStr1Half); //取出str1的后一半
            str2Former = str2.Substring(0, intStr2Half); //取出str2的前一半
            str2Last = str2.Substring(intStr2Half, intStr2Len - intStr2Half); //取出str2的后一半
            string str1Temp = ShuttleString(str1Former, str2Last); //穿插字符串
            string str2Temp = ShuttleString(str1Last, str2Former); //穿插字符串
            return str1Temp + str2Temp;
        }

        /// <summary>
        /// 明文字符串转换成密文字符串的整数代码
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public int EncryptString(string str)
        {
            char ch;
            int code;
            int sum = 0;
            int i;
            i = 0;
            // i starts at 1 for the first character, so each character is shifted left by its
            // 1-based position, inverted, masked with 0xA912BC and then ORed with 0xFDE843. The
            // per-character codes are summed, so the total depends on order and length; an empty
            // string gives 0.
            foreach (char ch_loopVariable in str)
            {
                ch = ch_loopVariable;
                i++;
                code = ch << i;
                code = ~code;
                code = code & 0xA912BC;
                code = code | 0xFDE843;
                sum = sum + code;
            }

            return sum;
        }

        /// <summary>
        /// 将整数代码转换成字母代码
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public string EncryptInt(int code)
        {
            string newStr = "";
            // Works on the decimal text of code, so a negative value includes the '-' sign as a
            // character.
            string strCode = code.ToString();
            int intASCII;
            int ascCnt;
            char chOne, chNext, newChar;
            for (int i = 0; i < strCode.Length; i++)
            {
                chOne = strCode[i];
                // The last digit pairs with the first, so the output has one letter per character
                // of strCode.
                if (i == strCode.Length - 1)
                {
                    chNext = strCode[0];
                }
                else
                {
                    chNext = strCode[i + 1];
                }

                // Multiplies the character codes, not the digit values, and keeps the remainder
                // mod 26 as an offset from 'A'. For code 12: '1' (49) times '2' (50) is 2450, and
                // 2450 % 26 is 6, giving 'G'. The wrap-around pair gives 'G' too, so the result is
                // "GG".
                ascCnt = (chOne * chNext) % 26;
                intASCII = 65 + ascCnt;
                newChar = Convert.ToChar(intASCII);
                newStr = newStr + newChar;
            }

            return newStr;
        }

        public int GetMachineCodeInt()
        {
            // Both values come from Program's static fields; MixString reads their Length, so they
            // must be set first.
            string macAddress = Program.m_MacAddress;
            string cpuID = Program.m_CPUID;
            string mixStr = MixString(macAddress, cpuID);
            int ecodeStr = EncryptString(mixStr);
            return ecodeStr;
        }

        public string GetMachineCodeStr()
        {
            return GetMachineCodeInt().ToString();
        }

        public bool VerifyRegCodeCorrect(string regCode)
        {
            bool isOk = false;
            // The key letters come from sections three to five of the code; an empty result can
            // never equal the one or more letters that EncryptInt produces.
            string keyCode = GetKeyCodeFromRegisterCode(regCode);
            int intMachineCode = GetMachineCodeInt();
            //字母计算所得的机器码，转换成字母
            string machineCharCode = EncryptInt(intMachineCode);
            isOk = keyCode == machineCharCode;
            return isOk;
        }

        /// <summary>
        /// 获取注册码
        /// </summary>
        public string GetKeyCodeFromRegisterCode(string regCode)
        {
            string tmpKeyCode = "";
            string keyCode = "";
            char[] spr = new char[] { '-' };
            string[] setionArr;
            int cnt;
            // The code is uppercased here, so lowercase section letters count the same as
            // capitals.
            regCode = regCode.ToUpper();
            setionArr = regCode.Split(spr);
            // Any number of sections other than five yields an empty key code.
            if (setionArr.Length == 5)
            {
                // In each of sections three to five the first letter gives a count (letter minus
                // 'A'), and that many characters after it are taken. For "C12X" the count is 2 and
                // "12" is appended. The count is not checked here; VelifyRegCodeValidity limits it
                // to 0 to 4.
                for (int index = 2; index <= 4; index++)
                {
                    char cnt_loopVariable = setionArr[index][0];
                    cnt = cnt_loopVariable - 65;
                    tmpKeyCode = setionArr[index].Substring(1, cnt);
                    keyCode = keyCode + tmpKeyCode;
                }
            }

            return keyCode;
        }

        /// <summary>
        /// 判断显示序列号是否正确
        /// </summary>
        /// <param name="regCode"></param>
        /// <returns></returns>
        public bool VelifyRegCodeValidity(string regCode)
        {
            // Starts true and returns true at once when the code does not split into exactly five
            // sections; each failed check returns false immediately.
            bool isValidity = true;
            char[] spr = new char[] { '-' };
            string[] setionArr;
            bool isLegality;
            char sectionHead;
            string sectionNum;
            string sectionLen;
            int intLen, intTmp;
            char ch1, ch2, ch3;
            int cnt1, cnt2, cnt3;
            setionArr = regCode.Split(spr);
            if (setionArr.Length == 5)
            {
                //第一段检查
                sectionNum = setionArr[0];
                isLegality = CharStringIsNumStr(sectionNum);
                if (!isLegality)
                {
                    isValidity = false;
                    return isValidity;
                }

                // 第二段检查
                sectionHead = setionArr[1][0];
                // Unlike GetKeyCodeFromRegisterCode, this method does not uppercase, so lowercase
                // letters fail these checks.
                if (sectionHead != 'A' && sectionHead != 'B')
                {
                    isValidity = false;
                    return isValidity;
                }

                sectionHead = setionArr[1][1];
                if (sectionHead != 'A' && sectionHead != 'B' && sectionHead != 'C')
                {
                    isValidity = false;
                    return isValidity;
                }

                // Characters three to five of the second section must be letters 'A' to 'J'; they
                // encode a number, so "BCD" becomes "123", which is 123.
                sectionNum = setionArr[1].Substring(2, 3);
                isLegality = CharStringIsNumStr(sectionNum);
                if (!isLegality)
                {
                    isValidity = false;
                    return isValidity;
                }

                sectionLen = GetNumStrOfCharStr(sectionNum);
                intLen = Convert.ToInt32(sectionLen);
                ch1 = setionArr[2][4];
                ch2 = setionArr[3][4];
                ch3 = setionArr[4][4];
                // That number must equal the sum of the character codes at index 4 of sections
                // three, four and five.
                intTmp = ch1 + ch2 + ch3;
                if (intLen != intTmp)
                {
                    isValidity = false;
                    return isValidity;
                }

                //第三、第四、第五段检查
                ch1 = setionArr[2][0];
                ch2 = setionArr[3][0];
                ch3 = setionArr[4][0];
                // Each count letter must be 'A' to 'E', allowing 0 to 4 key characters per section
                // for GetKeyCodeFromRegisterCode.
                cnt1 = ch1 - 65;
                if (cnt1 < 0 || cnt1 > 4)
                {
                    isValidity = false;
                    return isValidity;
                }

                cnt2 = ch2 - 65;
                if (cnt2 < 0 || cnt2 > 4)
                {
                    isValidity = false;
                    return isValidity;
                }

                cnt3 = ch3 - 65;
                if (cnt3 < 0 || cnt3 > 4)
                {
                    isValidity = false;
                    return isValidity;
                }
            }

            return isValidity;
        }

        /// <summary>
        /// Maps each letter to a digit by its distance from 'A', so 'A' gives '0' and 'J' gives
        /// '9'; callers check the letters first with CharStringIsNumStr.
        /// </summary>
        private string GetNumStrOfCharStr(string charStr)
        {
            int cnt;
            char chTmp;
            string num = "";
            foreach (char ch_loopVariable in charStr)
            {
                chTmp = ch_loopVariable;
                cnt = chTmp - 65;
                chTmp = (char) (48 + cnt);
                num = num + chTmp;
            }

            return num;
        }

        /// <summary>
        /// True only if every character is 'A' through 'J'; an empty string passes because the loop
        /// never runs.
        /// </summary>
        private bool CharStringIsNumStr(string charStr)
        {
            bool isOk = true;
            int cnt;
            char chTmp;
            foreach (char ch_loopVariable in charStr)
            {
                chTmp = ch_loopVariable;
                cnt = chTmp - 65;
                if (cnt < 0 || cnt > 9)
                {
                    isOk = false;
                    break;
                }
            }

            return isOk;
        }
    }
}
