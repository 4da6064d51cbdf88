/*
 * Shared by a test class, it finds the repository root, runs the stub until it answers, then
 * points AuthorityBase at it; Dispose kills the stub process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DalvoVex.NamedUser.Tests;
/// <summary>
/// Starts the B2C sign-in stand-in on a free port and puts the browser stand-in first on PATH.
/// </summary>
public sealed class SignInStandIns : IDisposable
{
    private readonly Process server;

    public SignInStandIns()
    {
        string root = AppDomain.CurrentDomain.BaseDirectory;
        // Walks up from the test binaries' folder to the one holding Security.slnx, where stubs/
        // lives.
        while (!File.Exists(Path.Combine(root, "Security.slnx")))
            root = Path.GetDirectoryName(root.TrimEnd('/'));
        // Port 0 lets the OS pick a free port; the listener stops at once so the stub can bind it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        server = Process.Start(new ProcessStartInfo("python3", $"\"{root}/stubs/b2c_stub.py\" {port}") { UseShellExecute = false });
        // Retries every 100 ms; the connect failure after the 300th try is rethrown, about 30
        // seconds in.
        for (int tries = 0; ; tries++)
        {
            try { new TcpClient("127.0.0.1", port).Close(); break; }
            catch (SocketException) when (tries < 300) { Thread.Sleep(100); }
        }
        Environment.SetEnvironmentVariable("PATH", $"{root}/stubs/browser:{Environment.GetEnvironmentVariable("PATH")}");
        B2CAuthenticator.AuthorityBase = $"https://localhost:{port}/tfp/test.onmicrosoft.com/";
    }

    public void Dispose() => server.Kill();
}
