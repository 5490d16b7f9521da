// Stand-in for the game's servers: starts the HTTP server (init, update list and files, login verify, server
// record, rank, notice, reports) and the game server (TCP) on 127.0.0.1, on the ports the settings name, and
// runs until stopped (Ctrl+C).
// Settings (environment variables): GAME_HTTP_PORT (default 18080), GAME_SERVER_PORT (default 18081),
// GAME_STREAMING_ASSETS (the client's StreamingAssets folder, default 002_XLua/StreamingAssets),
// GAME_UPDATE_DIR (the files the update server has newer than the client, default stubs/GameServers/update),
// GAME_ASSETS_VERSION (the assets version the init answer names, default 20261201000000), GAME_OPEN_SYSTEMS (the
// system ids the game server's message 222 opens on entering the game, comma-separated, default
// GameServer.DefaultOpenSystems).
using System;
using System.IO;
using System.Threading;

namespace GameServers
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int httpPort = IntSetting("GAME_HTTP_PORT", 18080);
            int gamePort = IntSetting("GAME_SERVER_PORT", 18081);
            string streaming = Setting("GAME_STREAMING_ASSETS", "002_XLua/StreamingAssets");
            string update = Setting("GAME_UPDATE_DIR", "stubs/GameServers/update");
            string version = Setting("GAME_ASSETS_VERSION", "20261201000000");

            GameServer game = new GameServer(gamePort);
            game.OpenSystems = GameServer.ParseSystems(Setting("GAME_OPEN_SYSTEMS", GameServer.DefaultOpenSystems));
            HttpServer http = new HttpServer(httpPort, gamePort, Path.GetFullPath(streaming), Path.GetFullPath(update), version, game);
            game.Start();
            http.Start();
            Log("game server on 127.0.0.1:" + gamePort + ", HTTP server on http://127.0.0.1:" + httpPort + "/ (init: /init)");

            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
            stop.WaitOne();
            http.Stop();
            game.Stop();
            return 0;
        }

        internal static void Log(string text)
        {
            Console.WriteLine("[GameServers] " + text);
        }

        private static string Setting(string name, string fallback)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        private static int IntSetting(string name, int fallback)
        {
            int value;
            return int.TryParse(Environment.GetEnvironmentVariable(name), out value) ? value : fallback;
        }
    }
}
