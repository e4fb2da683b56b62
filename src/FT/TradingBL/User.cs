/*
 * Sends one tab-separated request line over TCP to the server named in TRADING_SERVER and keeps
 * the code and message from the reply line.
 */
using System.IO;
using System.Net.Sockets;
using FT.GenericBL;

namespace FT.TradingBL
{
	public class User
	{
		public string UserId, GroupId, OCToken, AuthCode, AuthMsg;
		public int LoginMode;

		// Sends the request to the trading back-end server and keeps its answer.
		public User(string strUserId, string strPassword, string strNewPassword, string strGroupId, string strClientIP, int intLoginMode, string strOCToken,
			bool bFlag1, bool bFlag2, bool bFlag3, string strMsgCode, bool bFlag4, string strValue, bool bFlag5)
		{
			UserId = strUserId;
			GroupId = strGroupId;
			LoginMode = intLoginMode;
			OCToken = strOCToken;

			// With "localhost:9000", element 0 is the host and element 1 is parsed as the port.
			string[] arrServer = ConfigManager.TRADING_SERVER.Split(':');
			using (TcpClient objClient = new TcpClient(arrServer[0], int.Parse(arrServer[1])))
			{
				StreamWriter swWriter = new StreamWriter(objClient.GetStream());
				// Only these six values are sent; the flag arguments and strValue are not used.
				swWriter.WriteLine(string.Join("\t", strMsgCode, strUserId, strGroupId, strPassword, strNewPassword, strClientIP));
				swWriter.Flush();
				// The first tab field becomes AuthCode and the second becomes AuthMsg.
				string[] arrAnswer = new StreamReader(objClient.GetStream()).ReadLine().Split('\t');
				AuthCode = arrAnswer[0];
				AuthMsg = arrAnswer[1];
			}
		}
	}
}
