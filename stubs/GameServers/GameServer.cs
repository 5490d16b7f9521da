// Stand-in for the game server (TCP): answers the login path the way the client expects (1 authenticate -> 2,
// 3 list characters -> 4, 5 create -> 6, 9 enter game -> 10, 11 character load, the finished-story record,
// the big player draw's state, the hero's mount, 1071 map enter (with its attack modes), 222 the open systems and
// 134 the hero's attack mode; 157 ping -> 158; 133 change attack mode -> 134 with the mode asked for; 619 world
// chat -> 620, the line handed back to its sender; the world and border boss windows'
// requests WorldBoss 100 and BorderBoss 100 -> their boss lists; the sit and stand-up requests onLineMeditation 100
// and 200 -> 126 the hero's sitting state), keeps the roles created while it
// runs, and logs every other request with its id and length (a system request 218 with the system's name and
// talk id). Nothing more: it is not a game server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServers
{
    public sealed class GameServer
    {
        // The map a character enters: its id (as the map tables key it), line, file, mini map and name, and where on it.
        public const string MapId = "1001";
        public const int MapLine = 1;
        public const string MapFile = "1001";
        public const int MiniMapId = 1001;
        public const string MapName = "Green Valley";
        public const float EnterX = 60f;
        public const float EnterY = 40f;
        // The attack modes the map allows (the map enter's mode list).
        public static readonly int[] PkModes = { 100, 101, 102, 103, 105 };
        // The attack mode a role enters with (MsgID.NOTIFY_ATTACK_MODE 134): 101, peace.
        public const int EnterAttackMode = 101;

        // The server id the init answer lists this server under.
        public const int ServerId = 1;

        // The window and talk id of the finished-story record (a protobuf body with one repeated int field).
        private const int LuaMessageId = 219;
        private const int MiscWindowId = 2009;
        private const int StoryRecordTalkId = 105;
        // The big player draw's state (S_C_DaWanJiaState: required field 1, nState 0, the draw not blocked).
        private const int DaWanJiaStateTalkId = 30;
        private static readonly byte[] DaWanJiaOpen = { 0x08, 0x00 };
        // The hero's mount (window 21, talk 0 MSG_S_C_MyMountInfo, an S_C_MountData for the entered role's object id):
        // a plain first mount, level 1, grade 1 star 1, one empty skill slot, no name, model or attributes, no main bloodline.
        private const int MountWindowId = 21;
        private const int MyMountInfoTalkId = 0;

        // The client's request to a server-side system (Client2Server_LuaMsg): the system's name, the talk id, the body.
        private const int LuaRequestId = 218;
        // The world boss window's request (WorldBoss 100) is answered on window 94 (MSG_WD_BOSS), talk 0
        // (S2C_Boss_Panel_World_Boss) with a Msg_S2C_WorldBoss_Notify_WorldBossInfo: the world_boss rows 1-3, one boss
        // (the mondef boss 2001) for each nation the window's pages list (1-3), alive (revive time 0) at full health
        // (10000), and world level 0.
        private const int WorldBossWindowId = 94;
        private const int WorldBossInfoTalkId = 0;
        private static readonly byte[] WorldBossInfo = { 0x0a, 0x07, 0x08, 0x01, 0x10, 0x00, 0x18, 0x90, 0x4e,
            0x0a, 0x07, 0x08, 0x02, 0x10, 0x00, 0x18, 0x90, 0x4e, 0x0a, 0x07, 0x08, 0x03, 0x10, 0x00, 0x18, 0x90, 0x4e, 0x10, 0x00 };
        // The border boss window's request (BorderBoss 100) is answered on window 1026, talk 1 with a
        // Msg_S2C_Notify_BroderBossInfo: the BorderBoss row's boss 2001 (its id and border boss id), in state 1 (up).
        private const int BorderBossWindowId = 1026;
        private const int BorderBossInfoTalkId = 1;
        private static readonly byte[] BorderBossInfo = { 0x0a, 0x08, 0x08, 0xd1, 0x0f, 0x10, 0xd1, 0x0f, 0x18, 0x01 };
        // The meditation requests (onLineMeditation 100 sit, 200 stand up) are answered with 126, the hero's sitting state.
        private const string MeditationSystem = "onLineMeditation";
        private const int SitTalkId = 100;
        private const int StandTalkId = 200;
        private const int SittingStateId = 126;

        private sealed class Role
        {
            public long RoleId;
            public uint ObjectId;
            public string Name;
            public int Job;
            public int Gender;
            public int Country;
            public uint CreateTime;
            public int AttackMode = EnterAttackMode;
        }

        // The systems message 222 opens on entering the game (the main panel's pet, forge, friend, vip, meal,
        // discovery and blockbuster buttons and its attack-mode window 1112; the function icons' systems, with the wonderful activity's 133101 and the come-back
        // gift's 133301 that those two icons show by, the first tabs of the icons' menus, 1104, 120301, 113100 and
        // 1276, and the boss window's world boss page 1103; the menus' further tabs, the auction's shelve 1275 and the
        // boss menu's 123601-123604).
        public const string DefaultOpenSystems = "1087,1048,1055,1108,1300,2101,1326,1112,"
            + "1060,1059,1160,1236,1227,10001,10003,1031,1203,1331,133101,1333,133301,2222,133102,1072,1131,10007,1033,"
            + "10010,10000,2221,2224,222204,1104,1103,120301,113100,1276"
            + ",1275,123601,123602,123603,123604";

        /// <summary>The system ids message 222 sends open (state 1) on entering the game.</summary>
        public int[] OpenSystems = ParseSystems(DefaultOpenSystems);

        private readonly int m_Port;
        private TcpListener m_Listener;
        private Thread m_Thread;
        private readonly object m_Lock = new object();
        private readonly Dictionary<string, List<Role>> m_Roles = new Dictionary<string, List<Role>>();
        // The role each user entered the game as.
        private readonly Dictionary<string, Role> m_Entered = new Dictionary<string, Role>();
        private long m_NextRoleId = 10001;

        public GameServer(int port)
        {
            m_Port = port;
        }

        public int Port
        {
            get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            m_Listener = new TcpListener(IPAddress.Loopback, m_Port);
            m_Listener.Start();
            m_Thread = new Thread(AcceptLoop) { IsBackground = true, Name = "game server" };
            m_Thread.Start();
        }

        public void Stop()
        {
            m_Listener.Stop();
        }

        /// <summary>Whether the user has a role here (the server record answer lists this server then).</summary>
        public bool HasRoles(string userId)
        {
            lock (m_Lock)
            {
                List<Role> roles;
                return m_Roles.TryGetValue(userId ?? "", out roles) && roles.Count > 0;
            }
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = m_Listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                Thread session = new Thread(() => Serve(client)) { IsBackground = true, Name = "game session" };
                session.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            Program.Log("game: client connected from " + client.Client.RemoteEndPoint);
            string userId = null;
            try
            {
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    while (true)
                    {
                        byte[] body = Wire.ReadFrame(stream);
                        if (body == null)
                            break;
                        BodyReader request = new BodyReader(body);
                        int id = request.Short();
                        foreach (Reply reply in Answer(id, body.Length, request, ref userId))
                        {
                            byte[] frame = Wire.Frame(reply.Body());
                            stream.Write(frame, 0, frame.Length);
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (InvalidDataException e)
            {
                Program.Log("game: " + e.Message);
            }
            Program.Log("game: client disconnected");
        }

        private IEnumerable<Reply> Answer(int id, int length, BodyReader request, ref string userId)
        {
            List<Reply> replies = new List<Reply>();
            switch (id)
            {
                case 1:
                {
                    int authType = request.Int();
                    request.String();
                    userId = request.String();
                    request.Int();
                    string plat = request.String();
                    Program.Log("game: 1 authenticate user " + userId + " (type " + authType + ", plat " + plat + ") -> 2 (100)");
                    replies.Add(new Reply(2).Int(100));
                    break;
                }
                case 3:
                {
                    List<Role> roles = RolesOf(userId);
                    Program.Log("game: 3 list characters -> 4 (" + roles.Count + " roles)");
                    Reply list = new Reply(4).Int(0).Int(roles.Count);
                    foreach (Role role in roles)
                    {
                        list.Long(role.RoleId).Int(1).Int(role.Job).Int(role.Gender).Int(0).String(role.Name)
                            .Int(ServerId).Int(0).Int(0).Int(0).Int(0).Int(0).Int(0).Int(role.Country).String("").Long(0);
                    }
                    list.Int(0);
                    replies.Add(list);
                    break;
                }
                case 5:
                {
                    Role role = new Role();
                    role.Name = request.String();
                    role.Job = request.Int();
                    role.Gender = request.Int();
                    role.Country = request.Int();
                    role.CreateTime = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                    lock (m_Lock)
                    {
                        role.RoleId = m_NextRoleId++;
                        role.ObjectId = (uint)role.RoleId;
                        RolesOf(userId).Add(role);
                    }
                    Program.Log("game: 5 create character " + role.Name + " (job " + role.Job + ", gender " + role.Gender + ") -> 6 (100, role " + role.RoleId + ")");
                    replies.Add(new Reply(6).Long(role.RoleId).Int(100).String(role.Name).UInt(role.CreateTime)
                        .Int(role.Job).Int(role.Gender).Int(1).Int(role.Country));
                    break;
                }
                case 9:
                {
                    long roleId = request.Long();
                    string name = request.String();
                    Role role = RolesOf(userId).Find(r => r.RoleId == roleId || r.Name == name);
                    lock (m_Lock)
                        m_Entered[userId ?? ""] = role;
                    if (role == null)
                    {
                        Program.Log("game: 9 enter game as unknown role " + roleId + " " + name + " -> 10 (0)");
                        replies.Add(new Reply(10).Int(0));
                        break;
                    }
                    Program.Log("game: 9 enter game as " + role.Name + " -> 10 (100), 11 character load, story record (none), big player draw state (0), mount info, 1071 map enter " + MapId + "#" + MapLine + ", 222 open systems " + string.Join(",", OpenSystems) + ", 134 attack mode " + role.AttackMode);
                    replies.Add(new Reply(10).Int(100));
                    replies.Add(CharacterLoad(role));
                    // An empty list of finished stories is an empty protobuf body.
                    replies.Add(new Reply(LuaMessageId).Int(MiscWindowId).Int(StoryRecordTalkId).Int(0));
                    replies.Add(new Reply(LuaMessageId).Int(MiscWindowId).Int(DaWanJiaStateTalkId).Int(DaWanJiaOpen.Length).Bytes(DaWanJiaOpen));
                    byte[] mount = MyMountInfo(role.ObjectId);
                    replies.Add(new Reply(LuaMessageId).Int(MountWindowId).Int(MyMountInfoTalkId).Int(mount.Length).Bytes(mount));
                    Reply enter = new Reply(1071).String(MapId + "#" + MapLine).Float(EnterX).Float(EnterY).Int(0)
                        .Int(MiniMapId).String(MapFile).String(MapName).Int(3).Int(PkModes.Length);
                    foreach (int mode in PkModes)
                        enter.Int(mode);
                    replies.Add(enter);
                    Reply systems = new Reply(222).Int(OpenSystems.Length);
                    foreach (int system in OpenSystems)
                        systems.Int(system).Int(1);
                    replies.Add(systems);
                    replies.Add(new Reply(134).Int(role.AttackMode));
                    break;
                }
                case 157:
                    replies.Add(new Reply(158));
                    break;
                case 133:
                {
                    // The hero's attack mode change: the server takes the mode asked for and notifies it (134).
                    int mode = request.Int();
                    Role role;
                    lock (m_Lock)
                        m_Entered.TryGetValue(userId ?? "", out role);
                    if (role != null)
                        role.AttackMode = mode;
                    Program.Log("game: request 133 change attack mode " + mode + " -> 134 (" + mode + ")");
                    replies.Add(new Reply(134).Int(mode));
                    break;
                }
                case 619:
                {
                    // A world chat line and the bag position of the item it links. The chat server hands each
                    // line to everyone in the channel; its sender gets it as the world chat reply to its own
                    // line (its title, the line, a flag, the nation of the role it entered as and its office).
                    string line = request.String();
                    request.Int();
                    Role role;
                    lock (m_Lock)
                        m_Entered.TryGetValue(userId ?? "", out role);
                    Program.Log("game: request 619 world chat from " + (role != null ? role.Name : "no role") + ": " + line + " -> 620");
                    replies.Add(new Reply(620).Int(0).String(line).Int(0).Int(role != null ? role.Country : 0).Int(0));
                    break;
                }
                case LuaRequestId:
                {
                    string system = request.String();
                    int talk = request.Int();
                    if (system == "WorldBoss" && talk == 100)
                    {
                        Program.Log("game: request " + id + " " + system + " " + talk + " (" + length + " bytes) -> " + LuaMessageId + " world boss list");
                        replies.Add(new Reply(LuaMessageId).Int(WorldBossWindowId).Int(WorldBossInfoTalkId).Int(WorldBossInfo.Length).Bytes(WorldBossInfo));
                        break;
                    }
                    if (system == "BorderBoss" && talk == 100)
                    {
                        Program.Log("game: request " + id + " " + system + " " + talk + " (" + length + " bytes) -> " + LuaMessageId + " border boss list");
                        replies.Add(new Reply(LuaMessageId).Int(BorderBossWindowId).Int(BorderBossInfoTalkId).Int(BorderBossInfo.Length).Bytes(BorderBossInfo));
                        break;
                    }
                    if (system == MeditationSystem && (talk == SitTalkId || talk == StandTalkId))
                    {
                        // The hero's sitting state changes: 126 with its object id and status 1 (sitting) or 0 (standing).
                        Role role;
                        lock (m_Lock)
                            m_Entered.TryGetValue(userId ?? "", out role);
                        int status = talk == SitTalkId ? 1 : 0;
                        Program.Log("game: request " + id + " " + system + " " + talk + " (" + length + " bytes) -> " + SittingStateId + " sitting state " + status);
                        replies.Add(new Reply(SittingStateId).UInt(role != null ? role.ObjectId : 0).Int(status));
                        break;
                    }
                    Program.Log("game: request " + id + " " + system + " " + talk + " (" + length + " bytes)");
                    break;
                }
                default:
                    Program.Log("game: request " + id + " (" + length + " bytes)");
                    break;
            }
            return replies;
        }

        /// <summary>A comma-separated list of system ids.</summary>
        public static int[] ParseSystems(string list)
        {
            return Array.ConvertAll(list.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries), int.Parse);
        }

        /// <summary>The protobuf body of S_C_MountData for a plain first mount of the object.</summary>
        private static byte[] MyMountInfo(uint objectId)
        {
            List<byte> body = new List<byte> { 0x08 };
            for (uint value = objectId; ; value >>= 7)
            {
                if (value < 0x80)
                {
                    body.Add((byte)value);
                    break;
                }
                body.Add((byte)(value & 0x7f | 0x80));
            }
            // sMountName "", nCE 0, nFacadeId 0, nLevel 1, nExp 0, nGrade 1, nStar 1, one skill slot (nPos 0, nSkillId 0:
            // none learned), mainBlooblineInfo (type, quality and exp 0), sDefauleMountName "".
            body.AddRange(new byte[] { 0x12, 0x00, 0x18, 0x00, 0x20, 0x00, 0x28, 0x01, 0x30, 0x00, 0x38, 0x01, 0x40, 0x01,
                0x6a, 0x04, 0x08, 0x00, 0x10, 0x00, 0x72, 0x06, 0x08, 0x00, 0x10, 0x00, 0x18, 0x00, 0x7a, 0x00 });
            return body.ToArray();
        }

        private static Reply CharacterLoad(Role role)
        {
            return new Reply(11)
                .Long(role.RoleId).String(role.Name).UInt(role.ObjectId)
                .Float(EnterX).Float(EnterY).Int(0)
                .Int(-1).Int(0).Int(0)                 // cloth (-1: the job's base cloth), weapon, hair
                .Long(0).Int(1)                        // experience, level
                .Long(100).Long(100).Long(100).Long(100) // hp, max hp, mp, max mp
                .Int(role.Job).Int(role.Gender)
                .Int(0).Int(0).Int(0).Int(0)           // effect, equipment effect, diamond total, vip level
                .Int(0).UInt(role.CreateTime).Int(ServerId)  // load time, creation time, home server
                .Int(role.Country).Int(0).Int(0);      // nation, office, ally nation
        }

        private List<Role> RolesOf(string userId)
        {
            lock (m_Lock)
            {
                List<Role> roles;
                if (!m_Roles.TryGetValue(userId ?? "", out roles))
                {
                    roles = new List<Role>();
                    m_Roles[userId ?? ""] = roles;
                }
                return roles;
            }
        }
    }
}
