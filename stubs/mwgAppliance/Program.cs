// Stand-in for a McAfee Web Gateway appliance's REST interface (an appliance cannot be had here).
// Listens on 127.0.0.1 only and answers what Appliance Import asks, under /Konfigurator/REST:
//   POST /login?userName=U&pass=P  checks the credentials and hands out a JSESSIONID cookie
//   POST /backup                   with that cookie: the backup file given on the command line
//   POST /logout                   with that cookie: ends the session
// Wrong credentials, no session or an ended one: 401.
// Usage: mwgAppliance PORT USER PASSWORD BACKUPFILE
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace mwgAppliance
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: mwgAppliance PORT USER PASSWORD BACKUPFILE");
                Environment.Exit(2);
            }
            string user = args[1], password = args[2], backupFile = args[3];
            HashSet<string> sessions = new HashSet<string>();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/Konfigurator/REST/");
            listener.Start();
            Console.WriteLine("listening on http://127.0.0.1:" + args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                HttpListenerRequest request = context.Request;
                HttpListenerResponse response = context.Response;
                string action = request.Url.AbsolutePath.Substring("/Konfigurator/REST/".Length).TrimEnd('/');
                Cookie cookie = request.Cookies["JSESSIONID"];
                bool inSession = cookie != null && sessions.Contains(cookie.Value);
                byte[] body = new byte[0];
                response.StatusCode = 200;
                if (request.HttpMethod != "POST")
                {
                    response.StatusCode = 405;
                }
                else if (action == "login")
                {
                    if (request.QueryString["userName"] == user && request.QueryString["pass"] == password)
                    {
                        string session = Guid.NewGuid().ToString("N");
                        sessions.Add(session);
                        response.AppendHeader("Set-Cookie", "JSESSIONID=" + session + "; Path=/Konfigurator");
                    }
                    else
                    {
                        response.StatusCode = 401;
                    }
                }
                else if (!inSession)
                {
                    response.StatusCode = 401;
                }
                else if (action == "backup")
                {
                    body = File.ReadAllBytes(backupFile);
                    response.ContentType = "application/octet-stream";
                }
                else if (action == "logout")
                {
                    sessions.Remove(cookie.Value);
                }
                else
                {
                    response.StatusCode = 404;
                }
                if (response.StatusCode != 200 && body.Length == 0) { body = Encoding.ASCII.GetBytes(response.StatusCode + "\n"); }
                Console.WriteLine(request.HttpMethod + " " + action + " " + response.StatusCode);
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
                response.Close();
            }
        }
    }
}
