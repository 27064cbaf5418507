// Stand-in for the card payment service (billing host) that paystack_payment_frm talks to.
// A small HTTP server on 127.0.0.1 only. POST .../startpaystackpayment starts a payment and
// answers {"authorization_url": ..., "reference": ...} with a new reference;
// POST .../confirmpaystackpayment answers every confirmation unpaid ({"confirmed": false}).
// It makes no activation key. Run: mono billing.exe [port] (default 8765), stop with Ctrl+C.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

public class BillingServer : IDisposable
{
    private readonly HttpListener listener = new HttpListener();
    public readonly string Prefix;
    public readonly List<string> References = new List<string>();
    public readonly List<NameValueCollection> Confirmations = new List<NameValueCollection>();
    public TextWriter Log = TextWriter.Null;

    // Port 0 takes a free port.
    public BillingServer(int port)
    {
        if (port == 0)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
        }
        Prefix = "http://127.0.0.1:" + port + "/";
        listener.Prefixes.Add(Prefix);
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public string StartAddress { get { return Prefix + "startpaystackpayment"; } }
    public string ConfirmAddress { get { return Prefix + "confirmpaystackpayment"; } }

    private void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = listener.GetContext(); }
            catch (Exception) { return; }
            string path = context.Request.Url.AbsolutePath;
            NameValueCollection form;
            using (var reader = new StreamReader(context.Request.InputStream))
                form = HttpUtility.ParseQueryString(reader.ReadToEnd());
            string json = null;
            if (context.Request.HttpMethod == "POST" && path.EndsWith("/startpaystackpayment"))
            {
                string reference = Guid.NewGuid().ToString("N");
                lock (References) References.Add(reference);
                json = "{\"authorization_url\":\"" + Prefix + "checkout/" + reference + "\",\"reference\":\"" + reference + "\"}";
                Log.WriteLine("start amount=" + form["amount"] + " email=" + form["email"] + " -> reference " + reference);
            }
            else if (context.Request.HttpMethod == "POST" && path.EndsWith("/confirmpaystackpayment"))
            {
                lock (Confirmations) Confirmations.Add(form);
                json = "{\"confirmed\":false,\"activation_key\":null}";
                Log.WriteLine("confirm reference=" + form["reference_no"] + " machine_code=" + form["machine_code"] + " period=" + form["activation_period"] + " -> unpaid");
            }
            context.Response.StatusCode = json == null ? 404 : 200;
            byte[] body = Encoding.UTF8.GetBytes(json ?? "");
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    public void Dispose()
    {
        listener.Close();
    }

    public static void Main(string[] args)
    {
        var server = new BillingServer(args.Length > 0 ? int.Parse(args[0]) : 8765);
        server.Log = Console.Out;
        Console.WriteLine("billing stand-in: start payment " + server.StartAddress + ", confirm " + server.ConfirmAddress);
        Thread.Sleep(Timeout.Infinite);
    }
}
