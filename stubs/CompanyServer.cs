// Stand-in for the company's server, which can't be had here; only the tests use it. It listens on
// 127.0.0.1 on the port given to it, answers every POST with 200 and keeps each form it was sent
// with the page that was asked for.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;

public class CompanyServer : System.IDisposable {
	private readonly HttpListener listener = new HttpListener();
	public readonly List<KeyValuePair<string, NameValueCollection>> forms = new List<KeyValuePair<string, NameValueCollection>>();

	public CompanyServer(int port){
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	private void Serve(){
		while(listener.IsListening){
			HttpListenerContext context;
			try {
				context = listener.GetContext();
			} catch(System.Exception){
				return;
			}
			string body = new StreamReader(context.Request.InputStream).ReadToEnd();
			lock(forms){
				forms.Add(new KeyValuePair<string, NameValueCollection>(context.Request.Url.AbsolutePath, HttpUtility.ParseQueryString(body)));
			}
			context.Response.StatusCode = 200;
			context.Response.Close();
		}
	}

	public void Dispose(){
		listener.Close();
	}
}
