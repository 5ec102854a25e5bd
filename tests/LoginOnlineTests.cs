/*
 * Runs pubvar.LoginOnline against a CompanyServer on a free local port and checks both forms it
 * posts and the flags and message it leaves. It then runs it again with nothing listening.
 */
using System.Collections;
using System.Net;
using System.Net.Sockets;
using Xunit;

public class LoginOnlineTests {
	private static int FreePort(){
		// Port 0 lets the OS pick an unused port. The probe is stopped at once so the server can
		// take that port.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	/// <summary>
	/// Drives the coroutine to its end on this thread and ignores what it yields. This works
	/// because the stub WWW finishes its post inside its constructor.
	/// </summary>
	private static void StartCoroutine(IEnumerator routine){
		while(routine.MoveNext()){
		}
	}

	[Fact]
	public void LoginOnlinePostsLoginAndCertificateFormsAndReportsAFailedLink(){
		int port = FreePort();
		pubvar.LogoutURL = "http://127.0.0.1:" + port + "/testing/loginOnline.php";
		pubvar.saveCertURL = "http://127.0.0.1:" + port + "/testing/saveCertData.php";
		pubvar.stringOfEmail = "ann@mail.com";
		pubvar.checksum = 4321;
		pubvar.myServerDate = "2019-09-30";
		pubvar.atxt1 = "A123456789";
		pubvar.xusedQty = 7;
		pubvar.yusedQtyFlag = 0;
		pubvar.WantToLogut = true;
		pubvar.myMsg = "";
		using(CompanyServer server = new CompanyServer(port)){
			StartCoroutine(new pubvar().LoginOnline("1"));
			Assert.Equal(2, server.forms.Count);
			Assert.Equal("/testing/loginOnline.php", server.forms[0].Key);
			Assert.Equal("email=ann%40mail.com&online=1&chknum=4321&usedDate=2019-09-30", server.forms[0].Value.ToString());
			Assert.Equal("/testing/saveCertData.php", server.forms[1].Key);
			Assert.Equal("xid=A123456789&xQty=7", server.forms[1].Value.ToString());
		}
		Assert.Equal(1, pubvar.yusedQtyFlag);
		Assert.True(pubvar.WantToLogut);
		Assert.Equal("", pubvar.myMsg);

		// A second free port has no server behind it, so the post fails and the failure path runs.
		pubvar.LogoutURL = "http://127.0.0.1:" + FreePort() + "/testing/loginOnline.php";
		StartCoroutine(new pubvar().LoginOnline("0"));
		Assert.False(pubvar.WantToLogut);
		Assert.Equal(pubvar.StrTable[88], pubvar.myMsg);
	}
}
