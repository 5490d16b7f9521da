/*
 * Gathers connection details for the client. It builds an address:port string from saved
 * preferences, falling back to config defaults. It also gives a network-type label from Unity's
 * reachability state and the first local IPv4 address and hardware address found.
 */
using XLua;
using UnityEngine;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

[Hotfix]
public class NetworkHelper
{
    public static string GetBestIP() {
        string address = config.defaultIP;
        string port = config.defaultPort;
        // Each saved value replaces its default separately, so a stored IP with no stored port is
        // paired with config.defaultPort.
        string bestIP = PlayerPrefs.GetString("the_best_ip", "");
        string bestPort = PlayerPrefs.GetString("the_best_port", "");
        address = string.IsNullOrEmpty(bestIP) ? address : bestIP;
        port = string.IsNullOrEmpty(bestPort) ? port : bestPort;
        return address + ":" + port;
    }

    public static bool isNetworkReachable()
    {
        return true;
    }

    public static bool isLocalAreaNetwork() {
        return isNetworkReachable() && Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    public static string GetNetworkState()
    {
        string networkState = "";
        if (isNetworkReachable())
        {
            // Local-area reachability maps to "wifi", carrier data to "4g", and any other value,
            // including NotReachable, to "2g".
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                networkState = "wifi";
            }
            else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                networkState = "4g";
            }
            else
            {
                networkState = "2g";
            }
        }
        else
        {
            networkState = "noNet";
        }
        return networkState;
    }

    /// <summary>
    /// č·å±åē½å½å°IPå°å
    /// </summary>
    /// <returns></returns>
    public static string GetPlayerIp()
    {
        foreach (IPAddress ip in Dns.GetHostAddresses(Dns.GetHostName()))
        {
            if (ip.AddressFamily == AddressFamily.InterNetwork)
            {
                return ip.ToString();
            }
        }
    
        return "127.0.0.1";
    }

    /// <summary>
    /// čÆ·ę±Macåŗåē
    /// </summary>
    /// <returns></returns>
    public static string GetMac()
    {
        foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
        {
            // The first interface with a non-empty hardware address is returned;
            // PhysicalAddress.ToString gives bare hex digits, and an empty string means no
            // interface had one.
            string mac = ni.GetPhysicalAddress().ToString();
            if (!string.IsNullOrEmpty(mac))
            {
                return mac;
            }
        }
        return "";
    }
}
