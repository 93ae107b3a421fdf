// Stands in for the online spreadsheet the game downloads its sheets from (localisation, coupons,
// recovery codes): serves TSV files of a folder on 127.0.0.1.
// Usage: dotnet run --project stubs/SheetServer -- <folder> [port]   (port 8123 by default)
// The sheet is chosen by path and gid: a URL .../<sheet>/export?...&gid=<gid> is answered with the
// file <folder>/<sheet>/<gid>.tsv, gid 0 (the first sheet) when the URL gives none; 404 when absent.
// Tests can start it in-process with SheetServer.Start(folder, port) and Dispose the result.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

public static class SheetServer
{
    public static void Main(string[] args)
    {
        int port = args.Length > 1 ? int.Parse(args[1]) : 8123;
        using (Start(args[0], port))
        {
            Console.WriteLine($"listening on http://127.0.0.1:{port}/");
            Thread.Sleep(Timeout.Infinite);
        }
    }

    public static IDisposable Start(string folder, int port)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        Task.Run(() =>
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) when (!listener.IsListening) { return; }
                Answer(context, folder);
            }
        });
        return listener;
    }

    static void Answer(HttpListenerContext context, string folder)
    {
        string[] parts = context.Request.Url.AbsolutePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
        int export = Array.IndexOf(parts, "export");
        string gid = context.Request.QueryString["gid"] ?? "0";
        string file = export > 0 && parts[export - 1] != ".." && gid.All(char.IsDigit)
            ? Path.Combine(folder, parts[export - 1], gid + ".tsv") : null;
        if (file != null && File.Exists(file))
        {
            byte[] body = File.ReadAllBytes(file);
            context.Response.ContentType = "text/tab-separated-values; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
        }
        else
        {
            context.Response.StatusCode = 404;
            byte[] body = Encoding.UTF8.GetBytes("no sheet " + context.Request.Url.PathAndQuery);
            context.Response.OutputStream.Write(body, 0, body.Length);
        }
        context.Response.Close();
    }
}
