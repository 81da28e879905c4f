/*
 * Sends one plain-text message over a raw TCP connection by writing the SMTP commands by hand.
 * Server, sender, recipient and subject come from the constructors or the properties, and the body
 * comes from Data. All of them should be set before SendEmail is called. Each command is written
 * as ASCII bytes to the network stream, and then one reply line is read. The reply is not
 * examined, so the sequence carries on whatever the server answers.
 */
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
            string strCommand;
            string strLF;
            byte[] bytes;

            // connect to the server through port 25
            objTCPClient = new TcpClient(m_strServerName, 25);
            // SMTP ends every command line with CR LF, so each command string ends with this
            // value.
            strLF = "\r\n";

            try
            {
                // SMTP 
                objNSStream = objTCPClient.GetStream();

                //Read Stream
                StreamReader clientStatusCheck = new StreamReader(objTCPClient.GetStream());
                // Reads the server greeting before the first command. Without this read, each
                // later ReadLine would pick up the reply to the command before it.
                clientStatusCheck.ReadLine();

                strCommand = "HELO server " + strLF;
                bytes = Encoding.ASCII.GetBytes(strCommand.ToCharArray());
                objNSStream.Write(bytes, 0, bytes.Length);
                clientStatusCheck.ReadLine();

                strCommand = "MAIL FROM: <" + m_strMailFrom + ">" + strLF;
                bytes = Encoding.ASCII.GetBytes(strCommand.ToCharArray());
                objNSStream.Write(bytes, 0, bytes.Length);
                clientStatusCheck.ReadLine();

                strCommand = "RCPT TO: <" + m_strRcptTo + ">" + strLF;
                bytes = Encoding.ASCII.GetBytes(strCommand.ToCharArray());
                objNSStream.Write(bytes, 0, bytes.Length);
                clientStatusCheck.ReadLine();


                strCommand = "DATA " + strLF;
                bytes = Encoding.ASCII.GetBytes(strCommand.ToCharArray());
                objNSStream.Write(bytes, 0, bytes.Length);
                clientStatusCheck.ReadLine();

                // Sends the Subject and To headers, then the body. The leading "\n" lets the
                // Replace double a dot at the start of the first line as well as later ones, and
                // Substring(1) then drops that prefix. For example, "a\n.b" becomes "\na\n.b",
                // then "\na\n..b", then "a\n..b". A null Data gives an empty body. The closing CR
                // LF "." CR LF ends the DATA section.
                strCommand = "SUBJECT: " + m_strSubject + strLF + "TO:" + m_strRcptTo + strLF + ("\n" + m_strData).Replace("\n.", "\n..").Substring(1) + strLF + "." + strLF;
                bytes = Encoding.ASCII.GetBytes(strCommand.ToCharArray());
                objNSStream.Write(bytes, 0, bytes.Length);
                clientStatusCheck.ReadLine();

                strCommand = "QUIT " + strLF;
                bytes = Encoding.ASCII.GetBytes(strCommand.ToCharArray());
                objNSStream.Write(bytes, 0, bytes.Length);
                clientStatusCheck.ReadLine();

                objNSStream.Close();
                clientStatusCheck.Close();
            }
            finally
            {
                // Closes the connection even when a write or read throws. A failed connect throws
                // earlier, in the TcpClient constructor, before this block is entered.
                objTCPClient.Close();
            }
        }
    }
}
