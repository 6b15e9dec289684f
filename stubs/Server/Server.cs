// Stand-in for the servers the program talks to (portal.example, service.example, product.example,
// soft.example): one small HTTP server on 127.0.0.1 that the program reaches as its proxy (http_proxy),
// so each request names its full URL. Users, pictures and the served upgrade.ini come from the data
// folder beside it; the SMS gateway is stood in for by printing the code it would send.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

/// <summary>
/// Each accepted connection is served on a thread-pool worker. The worker reads the request line,
/// then the headers up to the blank line, then a body of Content-Length bytes. It parses the body
/// as a form and picks a handler by host plus unescaped path. Any exception, including an unknown
/// path, becomes an empty 404. Answers are pipe-separated lines starting with true or false. A
/// login stores a fresh GUID key for the user, and the message page requires that key. A
/// lost-password code stays in smsCodes until step 2 succeeds. Both dictionaries and the random
/// generator are shared across workers and locked on each use.
/// </summary>
class Server
{
    static string dataDir;
    static readonly Random random = new Random();
    static readonly Dictionary<string, string> logins = new Dictionary<string, string>();          // unique -> user
    static readonly Dictionary<string, string[]> smsCodes = new Dictionary<string, string[]>();    // SmsId -> phone, code

    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
        dataDir = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("listening on 127.0.0.1:" + port + ", data in " + dataDir);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            ThreadPool.QueueUserWorkItem(delegate { Serve(client); });
        }
    }

    static void Serve(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            try
            {
                string[] request = ReadLine(stream).Split(' ');
                Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                for (string line = ReadLine(stream); line.Length > 0; line = ReadLine(stream))
                {
                    int colon = line.IndexOf(':');
                    headers[line.Substring(0, colon)] = line.Substring(colon + 1).Trim();
                }
                if (headers.ContainsKey("Expect")) Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                byte[] body = new byte[headers.ContainsKey("Content-Length") ? int.Parse(headers["Content-Length"]) : 0];
                for (int read = 0; read < body.Length; ) read += stream.Read(body, read, body.Length - read);

                Uri url = new Uri(request[1].StartsWith("/") ? "http://" + headers["Host"] + request[1] : request[1]);
                NameValueCollection form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body));
                byte[] answer;
                string type = "text/plain; charset=utf-8";
                string path = url.Host + Uri.UnescapeDataString(url.AbsolutePath).Replace("//", "/");
                if (path == "portal.example/login.php") answer = Text(Login(form["UserName"], form["Pwd"]));
                else if (path == "portal.example/message.php") { answer = Text(Message(HttpUtility.ParseQueryString(url.Query)["unique"])); type = "text/html; charset=utf-8"; }
                else if (path == "service.example/lostpassword.php") answer = Text(LostPassword(form));
                else if (path.StartsWith("product.example/software/VersionType/")) { answer = File.ReadAllBytes(DataFile("VersionType", path.Split('/').Skip(3).ToArray(), ".png")); type = "image/png"; }
                else if (path == "soft.example/update/cft/upgrade.ini") answer = File.ReadAllBytes(Path.Combine(dataDir, "upgrade.ini"));
                else throw new FileNotFoundException(path);
                Console.WriteLine(request[0] + " " + url + " -> 200");
                Write(stream, "HTTP/1.1 200 OK\r\nContent-Type: " + type + "\r\nContent-Length: " + answer.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(answer, 0, answer.Length);
            }
            catch (Exception e)
            {
                Console.WriteLine("-> 404 " + e.Message);
                Write(stream, "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
            }
        }
    }

    /// <summary>Users: one a line, name|password|phone|menu|versiontype|tel.</summary>
    static string[] FindUser(Func<string[], bool> match)
    {
        return File.ReadAllLines(Path.Combine(dataDir, "users.txt"), Encoding.UTF8)
            .Select(line => line.Split('|')).FirstOrDefault(user => user.Length == 6 && match(user));
    }

    static string Login(string name, string password)
    {
        string[] user = FindUser(u => u[0] == name);
        if (user == null) return "false|用户名不存在，请先注册！";
        if (user[1] != password) return "false|密码错误，请重新输入！";
        string unique = Guid.NewGuid().ToString("N");
        lock (logins) logins[unique] = name;
        return "true|" + user[3] + "|" + user[4] + "|" + user[5] + "|" + unique;
    }

    static string Message(string unique)
    {
        string name;
        lock (logins) if (unique == null || !logins.TryGetValue(unique, out name)) throw new FileNotFoundException("unknown login " + unique);
        return "<html><body><p>" + HttpUtility.HtmlEncode(name) + "，欢迎登录！</p><p>" + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "</p></body></html>";
    }

    /// <summary>Step 1 (PhoneNo alone) sends a code and answers its SmsId; step 2 checks the code, and that the phone is the user's.</summary>
    static string LostPassword(NameValueCollection form)
    {
        string phone = form["PhoneNo"] ?? "";
        if (form["SmsId"] == null)
        {
            if (phone.Length == 0 || !phone.All(char.IsDigit)) return "false|手机号码格式不正确";
            string id = Guid.NewGuid().ToString("N"), code;
            lock (random) code = random.Next(100000, 1000000).ToString();
            lock (smsCodes) smsCodes[id] = new[] { phone, code };
            Console.WriteLine("SMS to " + phone + ": verification code " + code);
            return "true|" + id;
        }
        string[] sent;
        lock (smsCodes) smsCodes.TryGetValue(form["SmsId"], out sent);
        if (sent == null || sent[0] != phone || sent[1] != form["MHash"]) return "false|验证码错误，请重新输入！";
        string[] user = FindUser(u => u[0] == form["username"]);
        if (user == null || user[2] != phone) return "false|手机号码与用户名不符！";
        lock (smsCodes) smsCodes.Remove(form["SmsId"]);
        Console.WriteLine("SMS to " + phone + ": password of " + user[0]);
        return "true";
    }

    static string DataFile(string folder, string[] parts, string extension)
    {
        if (parts.Length != 2 || parts.Any(p => p.Length == 0 || p.Contains(".."))) throw new FileNotFoundException(string.Join("/", parts));
        string name = parts[1].EndsWith(extension, StringComparison.OrdinalIgnoreCase) ? parts[1] : parts[1] + extension;
        return Path.Combine(dataDir, folder, parts[0], name);
    }

    static byte[] Text(string text)
    {
        return Encoding.UTF8.GetBytes(text);
    }

    static void Write(Stream stream, string text)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(text);
        stream.Write(bytes, 0, bytes.Length);
    }

    static string ReadLine(Stream stream)
    {
        StringBuilder line = new StringBuilder();
        for (int b = stream.ReadByte(); b >= 0 && b != '\n'; b = stream.ReadByte())
            if (b != '\r') line.Append((char)b);
        return line.ToString();
    }
}
