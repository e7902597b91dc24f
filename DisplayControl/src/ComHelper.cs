using System;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace DisplayControl
{
    public static class ComHelper
    {
        static private SerialPort _serialPort = null;

        static public SerialPort serialPort
        {
            get { return _serialPort; }
            set { _serialPort = value; }
        }

        public static string[] GetComPort()
        {
            return SerialPort.GetPortNames();
        }

       
        public static void InitCom(string PortID, int baudRate = 2400, Parity parity = Parity.None, int dataBits = 8, StopBits stopBits = StopBits.One)
        {
            try
            {
                int readTime = 100;
                int writeTime = -1;
                serialPort = new SerialPort();

                serialPort.PortName = PortID;
                serialPort.BaudRate = baudRate;
                serialPort.Encoding = Encoding.ASCII;
                serialPort.Parity = parity;
                serialPort.DataBits = dataBits;
                serialPort.StopBits = stopBits;
                serialPort.ReadTimeout = readTime;
                serialPort.WriteTimeout = writeTime;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        public static bool Open()
        {
            try
            {
                if (!serialPort.IsOpen)
                {                    
                    serialPort.Open();
                    return true;
                }
            }
            catch (Exception)
            {
                
            }
            return false;
        }
        public static bool Close()
        {
            bool rel;
            try
            {
                serialPort.Close();
                rel = true;
            }
            catch
            {
                rel = false;
            }
            return rel;
        }
        public static bool IsOpen()
        {
            bool rel;
            try
            {
                rel = serialPort.IsOpen;
            }
            catch
            {
                rel = false;
            }
            return rel;
        }

        public static void WriteData(byte[] sendData)
        {
            try
            {
                if (!IsOpen())
                {
                    Open();
                }
                if (IsOpen())
                {
                    Thread.Sleep(5);
                    serialPort.Write(sendData, 0, sendData.Length);
                }
            }
            catch
            {
            }
        }
        
        public static string[] ReceiveDataArray()
        {
            try
            {
                Thread.Sleep(5);
                if (!serialPort.IsOpen)
                {
                    return null;
                }
                int bytes = serialPort.BytesToRead;
                byte[] buffer = new byte[bytes];
                serialPort.Read(buffer, 0, bytes);
                return ByteToStringArry(buffer);
            }
            catch (Exception)
            {
                return null;
            }
        }
        public static string[] ByteToStringArry(byte[] bytes)
        {
            string[] strs = new string[bytes.Length];
            try
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    strs[i] = string.Format("{0:X2} ", bytes[i]).Trim();
                }
            }
            catch
            {
            }
            return strs;
        }

        public static void ClearDataInBuffer()
        {
            try
            {
                serialPort.DiscardInBuffer();
                serialPort.DiscardOutBuffer();
            }
            catch
            {
            }
        }
    }
}
