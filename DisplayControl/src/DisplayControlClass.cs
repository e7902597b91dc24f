using System;
using System.Collections.Generic;
using System.Text;

namespace DisplayControl
{
    public static  class DisplayControlClass
    {
        public static void WriteText(int type, string text, string className, string portName)
        {
            int baudRate = 9600;          

            switch (className)
            {
                case "PDLED8":
                    baudRate = 2400;
                    break;
                case "PD220":
                    baudRate = 9600;
                    break;
            }

            
            ComHelper.InitCom(portName, baudRate);

            IDisplayControl displayControl = Create(className);
            if (displayControl != null)
            {
                try
                {
                    displayControl.WriteText(type, text);
                }
                catch
                { }
            }
        }
        public static void ClearCmd(string className, string portName)
        {
            int baudRate = 9600;

            switch (className)
            {
                case "PDLED8":
                    baudRate = 2400;
                    break;
                case "PD220":
                    baudRate = 9600;
                    break;
            }

            ComHelper.InitCom(portName, baudRate);
            IDisplayControl displayControl = Create(className);
            if (displayControl != null)
            {
                try
                {
                    displayControl.ClearCmd();
                }
                catch
                { }
            }

        }

        private static IDisplayControl Create(string typeName)
        {
            IDisplayControl obj;
            try
            {
                var t = Type.GetType("DisplayControl." + typeName);
                obj = (IDisplayControl)Activator.CreateInstance(t);
            }
            catch
            {
                obj = null;
            }
            return obj;
        }

        
    }

    public class PD220 : IDisplayControl
    {
        public  void WriteText(int type, string text)
        {

            byte[] cleanCmd = new byte[1] { 0x0c };
            ComHelper.WriteData(cleanCmd);

            switch (type)
            {
                case 1://单价
                    text = "Price " + text;
                    break;
                case 2://总价
                    text = "Total " + text;
                    break;
                case 3://金额
                    text = "Collect " + text;
                    break;
                case 4://找零
                    text = "Change " + text;
                    break;
            }

            var contentAsByteArray = new System.Text.ASCIIEncoding().GetBytes(text);
            ComHelper.WriteData(contentAsByteArray);
            ComHelper.Close();
        }

        public void ClearCmd()
        {
            byte[] cleanCmd = new byte[1] {0x0c};
            ComHelper.WriteData(cleanCmd);
            ComHelper.Close();
        }
    }

    public class PDLED8 : IDisplayControl
    {
        public void WriteText(int type, string text)
        {
            byte[] cleanCmd = new byte[1] { 0x0c };
            ComHelper.WriteData(cleanCmd);

            cleanCmd = new byte[3] { 0x1B, 0x73, (byte)Convert.ToChar(type.ToString()) };
            ComHelper.WriteData(cleanCmd);

            var contentAsByteArray = new System.Text.ASCIIEncoding().GetBytes(text);
            ///设置光标
            byte[] cursorreturn = new byte[3] { 0x1B, 0x51, 0x41 };
            ///结尾符
            byte[] endmark = new byte[1] { 0x0D };

            ///拼接命令
            byte[] commandAll = new byte[cursorreturn.Length + contentAsByteArray.Length + endmark.Length];
            cursorreturn.CopyTo(commandAll, 0);
            contentAsByteArray.CopyTo(commandAll, cursorreturn.Length);
            endmark.CopyTo(commandAll, cursorreturn.Length + contentAsByteArray.Length);
            
            ComHelper.WriteData(commandAll);
            ComHelper.Close();
        }

        public void ClearCmd()
        {
            byte[] cleanCmd = new byte[1] {0x0c};
            ComHelper.WriteData(cleanCmd);
            ComHelper.Close();
        }
    }

    interface IDisplayControl
    {
        void WriteText(int type, string text);
        void ClearCmd();
    }
}
