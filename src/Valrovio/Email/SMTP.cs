using System;
using System.Net.Sockets;
using System.IO;
using System.Text;


namespace Valrovio.Email
{
    public class SMTP
    {
        private string m_strServerName;
        private string m_strMailFrom;
        private string m_strRcptTo;
        private string m_strData;
        private string m_strSubject;

        public string ServerName
        {
            get
            {
                return m_strServerName;
            }
            set
            {
                m_strServerName = value;
            }
        }

        public string MailFrom
        {
            get
            {
                return m_strMailFrom;
            }
            set
            {
                m_strMailFrom = value;
            }
        }

        public string RcptTo
        {
            get
            {
                return m_strRcptTo;
            }
            set
            {
                m_strRcptTo = value;
            }
        }

        public string Data
        {
            get
            {
                return m_strData;
            }
            set
            {
                m_strData = value;
            }
        }

        public string Subject
        {
            get
            {
                return m_strSubject;
            }
            set
            {
                m_strSubject = value;
            }
        }

        // Constructors
        public SMTP()
        {
        }

        public SMTP(string strServerName, string strMailFrom, string strRcptTo, string strSubject)
        {
            m_strServerName = strServerName;
            m_strMailFrom = strMailFrom;
            m_strRcptTo = strRcptTo;
            m_strSubject = strSubject;
        }

        public SMTP(string strServerName, string strMailFrom, string strRcptTo)
        {
            m_strServerName = strServerName;
            m_strMailFrom = strMailFrom;
            m_strRcptTo = strRcptTo;
        }

        public void SendEmail()
        {
            TcpClient objTCPClient;
            NetworkStream objNSStream;
            string strRcpt;
            string strLF;
            byte[] b;

            // connect to the server through port 25
            objTCPClient = new TcpClient(m_strServerName, 25);
            strLF = "\r\n";

            try
            {
                // SMTP 
                objNSStream = objTCPClient.GetStream();

                //Read Stream
                StreamReader clientStatusCheck = new StreamReader(objTCPClient.GetStream());
                clientStatusCheck.ReadLine();

                strRcpt = "HELO server " + strLF;
                b = Encoding.ASCII.GetBytes(strRcpt.ToCharArray());
                objNSStream.Write(b, 0, b.Length);
                clientStatusCheck.ReadLine();

                strRcpt = "MAIL FROM: <" + m_strMailFrom + ">" + strLF;
                b = Encoding.ASCII.GetBytes(strRcpt.ToCharArray());
                objNSStream.Write(b, 0, b.Length);
                clientStatusCheck.ReadLine();

                strRcpt = "RCPT TO: <" + m_strRcptTo + ">" + strLF;
                b = Encoding.ASCII.GetBytes(strRcpt.ToCharArray());
                objNSStream.Write(b, 0, b.Length);
                clientStatusCheck.ReadLine();


                strRcpt = "DATA " + strLF;
                b = Encoding.ASCII.GetBytes(strRcpt.ToCharArray());
                objNSStream.Write(b, 0, b.Length);
                clientStatusCheck.ReadLine();

                strRcpt = "SUBJECT: " + m_strSubject + strLF + "TO:" + m_strRcptTo + strLF + ("\n" + m_strData).Replace("\n.", "\n..").Substring(1) + strLF + "." + strLF;
                b = Encoding.ASCII.GetBytes(strRcpt.ToCharArray());
                objNSStream.Write(b, 0, b.Length);
                clientStatusCheck.ReadLine();

                strRcpt = "QUIT " + strLF;
                b = Encoding.ASCII.GetBytes(strRcpt.ToCharArray());
                objNSStream.Write(b, 0, b.Length);
                clientStatusCheck.ReadLine();

                objNSStream.Close();
                clientStatusCheck.Close();
            }
            catch (InvalidOperationException)
            {
                throw;
            }
            finally
            {
                objTCPClient.Close();
            }
        }
    }
}
