/*
 * Keeps a TCP client connection inside a Unity component and turns the received byte stream into
 * decoded message bodies; a second class runs HTTP downloads and uploads as coroutines. AFSocket
 * connects to a dotted IPv4 address directly, or resolves a host name and tries its addresses in
 * turn, and reports the outcome through MsgDispatch. Once connected, Update polls the socket each
 * frame. QueueRev stores each received chunk in cacheBuffer, joins chunks when a frame spans them,
 * and queues each decoded body in msgBuffer. Close and DestoryToEnd tear the connection down,
 * either on the CLEARSOCKET message or when the component is destroyed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.Networking;
using System.Text.RegularExpressions;
using AllaNor;

/// <summary>
/// Each frame must start with a 4-byte header whose derived length counts the header itself, so a
/// header value of 14 means a 10-byte body follows.
/// </summary>
public class AFSocket : MonoBehaviour
{
    // 被连接的远程主机
    private Socket mSock;
    //一次的接收长度
    public int readBufferSize;
    /// <summary>
    /// Set only by connectCallback after EndConnect succeeds, and cleared by Close; Update reads
    /// the socket only while this is true.
    /// </summary>
    private bool _connected = false;
    //*********************缓存区用来存放数据*********************
    private Queue<InterMsg.ByteArray> cacheBuffer;
    /// <summary>
    /// Holds the decoded bodies for other code to consume; Close sets it to null, so readers must
    /// check Connected first.
    /// </summary>
    public Queue<InterMsg.ByteArray> msgBuffer;
    //用来存放消息头的长度
    private int mMsgLength = 0;
    //判断是否已经读取过长度
    private bool mMsgLengthReaded = false;
    //奇偶加密 用于解密
    private int[] mDict = new int[256];
    //反向解密
    private int[] mDict2 = new int[256];
    //IP数组
    private IPAddress[] ipAddressArray;
    //初始为-1
    private int ipIndex = -1;
    //端口号
    int port;
    //是否域名
    bool isDomainName;
    void OnEnable()
    {
        // The listener is added here and removed in OnDisable, so CLEARSOCKET tears this component
        // down only while it is enabled.
        MsgDispatch.AddListener(LocalMsgType.CLEARSOCKET, DestoryToEnd);
    }

    void OnDisable()
    {
        MsgDispatch.RemoveListener(LocalMsgType.CLEARSOCKET, DestoryToEnd);
    }

    void Start()
    {
        //消息队列数组初始化
        cacheBuffer = new Queue<InterMsg.ByteArray>();
        //接收消息队列初始化
        msgBuffer = new Queue<InterMsg.ByteArray>();
    }
    // Update is called once per frame
    void Update()
    {
        // Both checks are needed because Close clears mSock and _connected, and the queues it
        // nulls are used by QueueRev.
        if (mSock != null && _connected)
        {
            QueueRev();
        }
    }
    void OnDestroy()
    {
        // DestoryToEnd calls Close again, which does nothing more the second time because mSock is
        // already null.
        Close();
        DestoryToEnd(this);
    }
    /// <summary>
    /// 开始连接按钮
    /// </summary>
    /// <param name="_ip"></param>
    /// <param name="_port"></param>
    public void OnStartConnect_Click(string _ip, int _port)
    {
        if (IsCorrectIP(_ip))
        {
            InitSocket(_ip, _port);
        }
        else
        {
            InitSocket(_ip, _port, null);
        }
    }
    /// <summary>
    /// 正则表达式验证ssocket的ip地址是否合法
    /// </summary>
    /// <param name="ip"></param>
    /// <returns></returns>
    private bool IsCorrectIP(string ip)
    {
        // Each octet must be 0–255, written with up to three digits, and exactly four octets are
        // joined by dots; IPv6 text never matches.
        return Regex.IsMatch(ip,
                      @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
    }
    /// <summary>
    /// 使用Dns.GetHostAddresses()方法检索域的Internet 协议 (IP) 地址。
    /// </summary>
    /// <param name="domain"></param>
    /// <returns></returns>
    private IPAddress[] GetSocketIPArray(string domain)
    {
        return Dns.GetHostAddresses(domain);
    }
    /// <summary>
    /// 是否连接
    /// </summary>
    public bool Connected
    {
        get
        {
            return _connected;
        }
    }
    void DestoryToEnd(object param)
    {
        Close();
        // Removes this component together with the InterClient on the same GameObject.
        Destroy(GetComponent<InterClient>());
        Destroy(GetComponent<AFSocket>());
    }
    /// <summary>
    /// 关闭socket连接释放资源
    /// </summary>
    public void Close()
    {
        if (mSock != null)
        {
            mSock.Close();
            mSock = null;
        }
        // The queues are dropped along with the socket, so any bytes not yet parsed and any
        // messages not yet consumed are discarded.
        cacheBuffer = null;
        msgBuffer = null;
        _connected = false;
    }
    /// <summary>
    /// 读取字节
    /// </summary>
    /// <param name="bytes"></param>
    public void ReadBytes(out byte[] bytes)
    {
        bytes = null;
        // Reads everything already buffered by the OS, so it returns without waiting; bytes stays
        // null when nothing is pending, and readBufferSize is overwritten on each call.
        readBufferSize = mSock.Available;
        if (readBufferSize > 0)
        {
            bytes = new byte[readBufferSize];
            mSock.Receive(bytes);
        }
    }
    public void WriteBytes(object param)
    {
        // The param must be a byte array, because the cast yields null for anything else.
        mSock.Send(param as byte[]);
    }

    /// <summary>
    /// 队列结构的数据解析
    /// </summary>
    private void QueueRev()
    {
        // Runs once per frame. A received chunk is appended as a new queue entry, then the front
        // entry is parsed for as many complete frames as it holds.
        byte[] bytes;
        ReadBytes(out bytes);
        if (bytes != null && bytes.Length != 0)
        {
            //把接收到的字符串数组进行字节封装
            InterMsg.ByteArray rev = new InterMsg.ByteArray(bytes);
            //进行入队
            cacheBuffer.Enqueue(rev);
        }
        //消息数组
        if (cacheBuffer.Count > 0)
        {
            //接收到消息进行出对
            InterMsg.ByteArray currRev = cacheBuffer.Peek();
            //读取开关
            bool readMutil = true;
            //逻辑解析
            while (readMutil)
            {
                readMutil = false;
                // A header is read only when no length is pending and at least 4 unread bytes
                // remain. The four bytes are reordered, XORed with a fixed constant, and cut to 16
                // bits. A result of zero means no header was taken this pass.
                ushort bodyLen = 0;
                //判断开关 和长度
                if (!mMsgLengthReaded && currRev.wpos - currRev.rpos >= 4)
                {
                    //定义4个字节 int
                    int value1 = currRev.readByte();
                    int value2 = currRev.readByte();
                    int value3 = currRev.readByte();
                    int value4 = currRev.readByte();
                    //小端转大端
                    bodyLen = (ushort)(((value2 | value3 << 8 | value4 << 16 | value1 << 24) ^ 0xc5f8b67f) & 0xffff);
                }
                else
                {
                    bodyLen = 0;
                }
                if (!mMsgLengthReaded && bodyLen != 0)
                {
                    // The header counts itself, so its 4 bytes are subtracted to give the body
                    // length.
                    mMsgLength = bodyLen - 4;
                    mMsgLengthReaded = true;
                }
                else if (cacheBuffer.Count > 1)
                {
                    //第一个buffer数据不够时，使用第二个buffer,此处删除第一个buffer..2个以上才执行
                    //第一个包不够才删除
                    cacheBuffer.Dequeue();
                    // The front chunk cannot finish a frame, so its unread bytes are prepended to
                    // the next chunk and parsing restarts there from position 0.
                    InterMsg.ByteArray nextRev = cacheBuffer.Peek();

                    int readStart = currRev.rpos;
                    if (mMsgLengthReaded && currRev.rpos >= 4)
                    {
                        // When a header was already consumed from this chunk, the read start moves
                        // back 4 bytes so the header is copied too. The length flag is cleared,
                        // and the header is read again from the merged chunk.
                        readStart = currRev.rpos - 4;
                    }

                    int readlen = currRev.wpos - readStart;
                    nextRev.writeBytesHead(currRev.bytes, readStart, readlen);
                    nextRev.rpos = 0;
                    currRev = nextRev;
                    mMsgLengthReaded = false;
                    readMutil = true;
                    continue;
                }
                else
                {
                    return;
                }
                //消息读取
                if (mMsgLengthReaded && currRev.wpos - currRev.rpos >= mMsgLength)
                {
                    // The body is XOR-decoded in place order: whole 4-byte ints first, then the
                    // 1–3 leftover bytes.
                    InterMsg.ByteArray msg = new InterMsg.ByteArray(mMsgLength);
                    int msgtopos = currRev.rpos;

                    // Int keys cycle by i % 4. For a 10-byte body, ints 0 and 1 use the first two
                    // keys, then leftover bytes 1 and 2 use the 0x3e and 0x73 keys.
                    for (int i = 0; i < mMsgLength / 4; i++)
                    {
                        int tempDecode = currRev.readInt();
                        if (i % 4 == 0)
                        {
                            msg.writeInt(tempDecode ^ 0x39cda6e8);
                        }
                        else if (1 == i % 4)
                        {
                            msg.writeInt((int)(tempDecode ^ 0xe8a9c63d));
                        }
                        else if (2 == i % 4)
                        {
                            msg.writeInt((int)(tempDecode ^ 0xa839c6ed));
                        }
                        else
                        {
                            msg.writeInt(tempDecode ^ 0x6ea3c8d9);
                        }
                    }

                    // Leftover bytes are counted from 1, so byte i picks its key by i % 3.
                    for (int i = 1; i <= mMsgLength % 4; i++)
                    {
                        int tempByte = currRev.readByte();
                        if (i % 3 == 0)
                        {
                            msg.writeByte(tempByte ^ 0xa8);
                        }
                        else if (1 == i % 3)
                        {
                            msg.writeByte(tempByte ^ 0x3e);
                        }
                        else
                        {
                            msg.writeByte(tempByte ^ 0x73);
                        }
                    }

                    // Places the read position exactly at the body end, so the next frame starts
                    // at the right byte whatever the reads above moved it to.
                    currRev.rpos = msgtopos + mMsgLength;
                    //消息队列入队
                    msgBuffer.Enqueue(msg);
                    //判断第一个数据包 是否能向第二个数据包 进行分割
                    if (currRev.wpos - currRev.rpos == 0)
                    {
                        // The chunk is fully consumed and is removed. When bytes remain, the loop
                        // runs again to parse a following frame from the same chunk.
                        cacheBuffer.Dequeue();
                    }
                    else
                    {
                        readMutil = true;
                    }
                    //读取开关关闭
                    mMsgLengthReaded = false;
                    // Resetting both values makes the next pass expect a new header.
                    mMsgLength = 0;
                }
                else
                {
                    return;
                }
            }
        }
    }
    //初始化消息 进行连接
    void InitSocket(string server, int port)
    {
        isDomainName = false;
        // 连接目标主机特定端口
        IPEndPoint hostPoint = new IPEndPoint(IPAddress.Parse(server), port);
        mSock = new Socket(hostPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
        //开始异步调用 建立联系
        mSock.BeginConnect(hostPoint, new AsyncCallback(connectCallback), mSock);
    }

    /// <summary>
    /// 异步对网络进行连接
    /// </summary>
    /// <param name="asyncConnect"></param>
    void connectCallback(IAsyncResult asyncConnect)
    {
        //将状态传入进行回调连接
        try
        {
            Socket asyncState = (Socket)asyncConnect.AsyncState;
            // 返回异步连接是s进行结束操作
            asyncState.EndConnect(asyncConnect);
            _connected = true;
            //加醒和解密数组初始化
            for (int i = 0; i < 256; i++)
            {
                // Each entry is shifted by 50 with wrap-around, for example 210 becomes 4.
                this.mDict[i] = (i + 50) % 256;
            }
            for (int i = 0; i < 256; i++)
            {
                // mDict2 inverts mDict: mDict[0] is 50, so mDict2[50] is 0.
                this.mDict2[this.mDict[i]] = i;
            }
            // A connect made after a closed session clears the flag and sends CONNECT_AGAIN.
            // Otherwise it sends 1000001 with 0 followed by CONNECTCALLBACK.
            if (UIMsgReceive.instance.mIsSessionClosed)
            {
                UIMsgReceive.instance.mIsSessionClosed = false;
                MsgDispatch.SendMsg(LocalMsgType.CONNECT_AGAIN);
            }
            else
            {
                LoggerHelper.Debug("gamenet--->>af connectCallback cResConnetSta 0");
                MsgDispatch.SendMsg(1000001, 0);
                MsgDispatch.SendMsg(LocalMsgType.CONNECTCALLBACK);

            }
        }
        catch (Exception e)
        {
            // For a resolved host name, any failure moves on to the next candidate address. Only a
            // direct IP failure reports right away, with message 17 and the close description when
            // a session was closed, or 1000001 with 1.
            if (isDomainName)
            {
                ConnectNextIp();
            }
            else
            {
                if (UIMsgReceive.instance.mIsSessionClosed)
                {
                    LoggerHelper.Debug("gamenet--->>af connectCallback cNotifySessionClosed");
                    //创建失败则关闭网络状态
                    MsgDispatch.SendMsg(17, UIMsgReceive.instance.mSessionCloseDesp);
                }
                else
                {
                    LoggerHelper.Debug("gamenet--->>af connectCallback cResConnetSta 1");
                    MsgDispatch.SendMsg(1000001, 1);
                }
            }

        }
    }
    public void InitSocket(string server, int port, IPAddress[] candidateArray)
    {
        isDomainName = true;
        try
        {
            ipAddressArray = candidateArray;
            if (ipAddressArray == null)
            {
                //域名解析
                ipAddressArray = Dns.GetHostAddresses(server);
            }
        }
        catch (Exception e)
        {
            LoggerHelper.Debug("gamenet--->>af InitSocket cResConnetSta 1");
            MsgDispatch.SendMsg(1000001, 1);
            return;
        }

        // Starting at -1 lets ConnectNextIp advance to index 0 before its first attempt.
        ipIndex = -1;
        this.port = port;
        ConnectNextIp();
    }
    private void ConnectNextIp()
    {
        MsgDispatch.SendMsg(1000000, "!!! ipIndex = " + ipIndex + ", lenght = " + ipAddressArray.Length);
        // With two addresses, the attempts use index 0, then 1. On the third call the index
        // reaches 2, equal to the length, so 1000001 is sent with 1.
        ipIndex++;
        if (ipAddressArray.Length > ipIndex)
        {
            var curAddress = ipAddressArray[ipIndex];
            MsgDispatch.SendMsg(1000000, "!!! 使用" + curAddress.ToString() + "连接");
            // 连接目标主机特定端口
            IPEndPoint hostPoint = new IPEndPoint(curAddress, port);
            mSock = new Socket(hostPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            //开始异步调用 建立联系
            mSock.BeginConnect(hostPoint, new AsyncCallback(connectCallback), mSock);
        }
        else
        {
            LoggerHelper.Debug("gamenet--->>af ConnectNextIp cResConnetSta 1");
            MsgDispatch.SendMsg(1000001, 1);
        }
    }

    void sendCallback(IAsyncResult asyncSend)
    {
        try
        {
            Socket asyncState = (Socket)asyncSend.AsyncState;
            // 结束挂起的异步读取
            asyncState.EndSend(asyncSend);
        }
        catch (Exception e)
        {
            LoggerHelper.Debug("gamenet--->>af sendCallback cResConnetSta 1");
            MsgDispatch.SendMsg(1000001, 1);
        }

    }
}

public class GameUnityWebRequest : MonoBehaviour
{
    /// <summary>
    /// The first access to _instance creates a GameObject carrying this component; later calls
    /// reuse it until that object is destroyed.
    /// </summary>
    private static GameUnityWebRequest instance;
    public static GameUnityWebRequest _instance
    {
        get
        {
            if (instance == null)
            {
                GameObject go = new GameObject("GameUnityWebRequest");
                instance = go.AddComponent<GameUnityWebRequest>();
            }
            return instance;
        }
    }
    //开携程进行下载文件
    public void DownloadFile(string url, LoadCallback loadCompleted, string soundKey)
    {
        // The coroutine runs on this singleton, so the download continues only while its
        // GameObject exists.
        StartCoroutine(_DownloadFile(url, loadCompleted, soundKey));
    }
    //使用网络下载进行下载文件
    IEnumerator _DownloadFile(string url, LoadCallback loadCompleted, string soundKey)
    {
        //使用IO请求进行下载
        using (var webRequest = new UnityWebRequest(url, UnityWebRequest.kHttpVerbGET))
        {
            //设置时间
            webRequest.timeout = 30;
            //设置下载缓存区处理
            var downloadHandlerBuff = new DownloadHandlerBuffer();
            // The request is disposed when the using block exits right after the callback, so the
            // callback must read the handler's data before it returns.
            webRequest.downloadHandler = downloadHandlerBuff;
            //下载文件 
            yield return webRequest.SendWebRequest();
            //判断下载状态
            if (webRequest.result != UnityWebRequest.Result.Success)
            {
                LoggerHelper.Error("Download Error:" + webRequest.error);
                if (loadCompleted != null)
                {
                    //下载失败进行回调
                    loadCompleted(null, soundKey);
                }
            }
            else
            {
                if (loadCompleted != null)
                {
                    // On success the handler is passed along; on failure null is passed, and
                    // soundKey is returned unchanged in both cases.
                    loadCompleted(webRequest.downloadHandler, soundKey);
                }
            }
        }
    }
    public void UploadFile(string url, LoadCallback loadCompleted, byte[] data)
    {
        // The data is sent as the body of a PUT request. The callback receives "succeed" or null,
        // together with the URL.
        StartCoroutine(Upload(url, loadCompleted, data));
    }
    IEnumerator Upload(string url, LoadCallback loadCompleted, byte[] data)
    {
        //使用put进行上传
        using (var webRequest = UnityWebRequest.Put(url, data))
        {
            //发送web请求
            yield return webRequest.SendWebRequest();
            //根据返回状态进行回调
            if (webRequest.result != UnityWebRequest.Result.Success)
            {
                LoggerHelper.Error("Upload Sound!" + webRequest.error);
                if (loadCompleted != null)
                {
                    //上传失败返回空
                    loadCompleted(null, url);
                }
            }
            else
            {
                if (loadCompleted != null)
                {
                    //上传成功
                    loadCompleted("succeed", url);
                }
            }
        }
    }
}
