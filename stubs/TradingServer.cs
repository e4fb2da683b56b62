// Stand-in for the trading back-end server, which is not here: TradingServer.exe USERFILE PORT.
// It keeps the users of USERFILE (user id, group id, password a line) in memory and answers on loopback
// one request a connection: message code, user id, group id, password, new password, client IP, tab separated.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;

class TradingServer
{
	static void Main(string[] arrArgs)
	{
		Dictionary<string, string> dictPasswords = new Dictionary<string, string>();
		foreach (string strLine in File.ReadAllLines(arrArgs[0]))
		{
			string[] arrUser = strLine.Split(' ');
			dictPasswords[arrUser[0] + " " + arrUser[1]] = arrUser[2];
		}

		TcpListener objListener = new TcpListener(IPAddress.Loopback, int.Parse(arrArgs[1]));
		objListener.Start();
		while (true)
		{
			using (TcpClient objClient = objListener.AcceptTcpClient())
			{
				string[] arrRequest = new StreamReader(objClient.GetStream()).ReadLine().Split('\t');
				StreamWriter swWriter = new StreamWriter(objClient.GetStream());
				string strKey = arrRequest[1] + " " + arrRequest[2];
				string strPassword;
				if (arrRequest.Length != 6 || !dictPasswords.TryGetValue(strKey, out strPassword) || strPassword != arrRequest[3])
				{
					swWriter.WriteLine("10001\tInvalid user id, group id or password");
				}
				else if (arrRequest[0] == "271")
				{
					dictPasswords[strKey] = arrRequest[4];
					swWriter.WriteLine("10051\tPassword changed");
				}
				else
				{
					swWriter.WriteLine("10000\tSigned in");
				}
				swWriter.Flush();
			}
		}
	}
}
