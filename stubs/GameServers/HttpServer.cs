// Stand-in for the game's HTTP server: the init answer (parameters, switches, server list, assets version),
// the update list unpackServer.json and the files it lists, login verify, the server record, rank, notice and
// report posts, in the JSON forms the client parses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

namespace GameServers
{
    public sealed class HttpServer
    {
        private const string UpdatePath = "/update/";
        private const string ServerListName = "unpackServer.json";
        // Files of the client's pc folder that are lists, not assets.
        private static readonly string[] NotAssets = { "unpack.json", "version.txt" };

        private readonly int m_Port;
        private readonly int m_GamePort;
        private readonly string m_PlatformDir;
        private readonly string m_UpdateDir;
        private readonly string m_Version;
        private readonly GameServer m_Game;
        private HttpListener m_Listener;

        public HttpServer(int port, int gamePort, string streamingAssets, string updateDir, string version, GameServer game)
        {
            m_Port = port;
            m_GamePort = gamePort;
            m_PlatformDir = Path.Combine(streamingAssets, "pc");
            m_UpdateDir = updateDir;
            m_Version = version;
            m_Game = game;
        }

        private string Base
        {
            get { return "http://127.0.0.1:" + m_Port + "/"; }
        }

        public void Start()
        {
            m_Listener = new HttpListener();
            m_Listener.Prefixes.Add(Base);
            m_Listener.Start();
            new Thread(Loop) { IsBackground = true, Name = "http server" }.Start();
        }

        public void Stop()
        {
            m_Listener.Close();
        }

        private void Loop()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = m_Listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        private void Serve(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath;
            int status = 200;
            byte[] answer = null;
            string contentType = "application/json";
            try
            {
                if (path == "/init")
                    answer = Json(Init());
                else if (path == UpdatePath + ServerListName)
                    answer = Json(UpdateList());
                else if (path.StartsWith(UpdatePath))
                {
                    answer = UpdateFile(Uri.UnescapeDataString(path.Substring(UpdatePath.Length)));
                    contentType = "application/octet-stream";
                    if (answer == null)
                        status = 404;
                }
                else if (path == "/verify")
                    answer = Json(Verify(request));
                else if (path == "/server_record")
                    answer = Json(ServerRecord(request));
                else if (path == "/rank")
                    answer = Json(new JsonObject());
                else if (path == "/notice")
                    answer = Json(new JsonObject { ["data"] = new JsonArray() });
                else if (path == "/report")
                {
                    answer = Encoding.UTF8.GetBytes("ok");
                    contentType = "text/plain";
                }
                else
                    status = 404;
                if (status == 404)
                    answer = Encoding.UTF8.GetBytes("not found");
            }
            catch (Exception e)
            {
                status = 500;
                answer = Encoding.UTF8.GetBytes(e.Message);
            }
            long bodyLength = request.HasEntityBody ? request.ContentLength64 : 0;
            Program.Log("http: " + request.HttpMethod + " " + request.Url.PathAndQuery + (bodyLength > 0 ? " (" + bodyLength + " bytes posted)" : "") + " -> " + status + " (" + answer.Length + " bytes)");
            try
            {
                context.Response.StatusCode = status;
                context.Response.ContentType = contentType;
                context.Response.ContentLength64 = answer.Length;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
            }
        }

        private static byte[] Json(JsonNode node)
        {
            return Encoding.UTF8.GetBytes(node.ToJsonString());
        }

        private JsonObject Init()
        {
            JsonObject switches = new JsonObject
            {
                ["update_assets"] = true,
                ["update_package"] = false,
                ["update_package_external"] = false,
                ["hide_loading"] = false,
                ["audit_version"] = false,
                ["audit_version_confirm"] = false,
                ["audit_version_percent"] = false,
            };
            JsonObject parameters = new JsonObject
            {
                ["update_url"] = Base + UpdatePath.TrimStart('/'),
                ["update_url2"] = "",
                ["verify_url"] = Base + "verify",
                ["server_record_url"] = Base + "server_record",
                ["rank_info_url"] = Base + "rank",
                ["notice_query_url"] = Base + "notice",
                ["report_url"] = Base + "report",
                ["gm_report_url"] = Base + "report",
                ["switch_list"] = switches,
            };
            JsonObject server = new JsonObject
            {
                ["id"] = GameServer.ServerId,
                ["show_id"] = GameServer.ServerId,
                ["name"] = "Local " + GameServer.ServerId,
                ["open_time"] = 0,
                ["flag"] = 0,
                ["role_limit"] = 0,
                ["ip"] = "127.0.0.1",
                ["port"] = m_GamePort,
                ["cross_id"] = 0,
                ["cross_ip"] = "",
                ["cross_port"] = 0,
            };
            JsonObject area = new JsonObject
            {
                ["last_server"] = GameServer.ServerId,
                ["plat_id"] = "local",
                ["plat_name"] = "Local",
                ["server_time"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                ["server_list"] = new JsonArray(server),
            };
            JsonObject page = new JsonObject
            {
                ["page_name"] = "1-100",
                ["start_id"] = 1,
                ["end_id"] = 100,
            };
            return new JsonObject
            {
                ["param_list"] = parameters,
                ["page_server_info"] = new JsonArray(page),
                ["server_info"] = new JsonArray(area),
                ["version_info"] = new JsonObject { ["assets_info"] = new JsonObject { ["version"] = m_Version } },
            };
        }

        // Every asset of the client's pc folder, then every file of the update folder over it (a newer copy
        // of a shipped file, or a file the client lacks): name, MD5, path, 1 (fetched before the game
        // starts), size.
        private JsonArray UpdateList()
        {
            SortedDictionary<string, string> files = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (KeyValuePair<string, string> kv in FilesUnder(m_PlatformDir))
            {
                if (Array.IndexOf(NotAssets, kv.Key) < 0)
                    files[kv.Key] = kv.Value;
            }
            foreach (KeyValuePair<string, string> kv in FilesUnder(m_UpdateDir))
                files[kv.Key] = kv.Value;
            JsonArray list = new JsonArray();
            foreach (KeyValuePair<string, string> kv in files)
            {
                byte[] bytes = File.ReadAllBytes(kv.Value);
                list.Add(new JsonObject
                {
                    ["n"] = Path.GetFileName(kv.Key),
                    ["m"] = Convert.ToHexStringLower(MD5.HashData(bytes)),
                    ["p"] = kv.Key,
                    ["f"] = 1,
                    ["s"] = bytes.Length,
                });
            }
            return list;
        }

        private static Dictionary<string, string> FilesUnder(string dir)
        {
            Dictionary<string, string> files = new Dictionary<string, string>();
            if (!Directory.Exists(dir))
                return files;
            foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
                files[Path.GetRelativePath(dir, file).Replace('\\', '/')] = file;
            return files;
        }

        private byte[] UpdateFile(string relative)
        {
            foreach (string dir in new[] { m_UpdateDir, m_PlatformDir })
            {
                string full = Path.GetFullPath(Path.Combine(dir, relative));
                if (full.StartsWith(Path.GetFullPath(dir) + Path.DirectorySeparatorChar) && File.Exists(full))
                    return File.ReadAllBytes(full);
            }
            return null;
        }

        // The user is the device the client names; the answer carries what the client keeps of the login.
        private JsonObject Verify(HttpListenerRequest request)
        {
            string plat = request.QueryString["plat_id"] ?? "";
            string userId = request.QueryString["device_id"] ?? "";
            long time = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            string sign = Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(plat + userId + time)));
            return new JsonObject
            {
                ["ret"] = 0,
                ["msg"] = "",
                ["data"] = new JsonObject
                {
                    ["user_id"] = userId,
                    ["plat_id"] = plat,
                    ["user_type"] = 1,
                    ["login_time"] = time,
                    ["login_sign"] = sign,
                    ["version"] = "",
                    ["res_version"] = m_Version,
                },
            };
        }

        private JsonObject ServerRecord(HttpListenerRequest request)
        {
            JsonArray servers = new JsonArray();
            if (m_Game.HasRoles(request.QueryString["uid"]))
                servers.Add(GameServer.ServerId);
            return new JsonObject { ["code"] = 0, ["data"] = servers };
        }
    }
}
