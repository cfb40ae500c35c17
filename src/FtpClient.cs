using System;
using System.Net;
using System.Net.Sockets;
using System.IO;

/// <summary>
/// FTP client for active-mode transfers: the client listens and the server connects back, so the
/// server must be able to reach this machine. Call Login before Put or Get, and Close once at the
/// end.
/// </summary>
public class FtpClient
{
    private string _host;
    private int _port;
    private string _username;
    private string _password;
    private TcpClient _controlClient;
    private StreamReader _controlReader;
    private StreamWriter _controlWriter;

    public FtpClient(string host, int port = 21, string username = "admin", string password = "admin")
    {
        _host = host;
        _port = port;
        _username = username;
        _password = password;
    }

    public void Login()
    {
        try
        {
            // Opens the control connection. Put, Get and CreateDataConnection all depend on the
            // reader and writer set up here.
            _controlClient = new TcpClient(_host, _port);
            _controlReader = new StreamReader(_controlClient.GetStream());
            // AutoFlush sends each command at once. Without it the command sits in the buffer and
            // the next ReadResponse waits for a reply that never comes.
            // FTP ends every command with CRLF, whatever the platform's own line end is.
            _controlWriter = new StreamWriter(_controlClient.GetStream()) { AutoFlush = true, NewLine = "\r\n" };

            // Read the welcome message
            string response = ReadResponse();
            if (!response.StartsWith("220"))
            {
                throw new Exception("Unexpected response: " + response);
            }

            // Send username
            SendCommand($"USER {_username}");
            response = ReadResponse();
            // Some servers accept USER alone and answer 230 directly, so PASS is sent only on a
            // 331 reply. The 230 check below covers both paths.
            if (response.StartsWith("331"))
            {
                // Send password
                SendCommand($"PASS {_password}");
                response = ReadResponse();
            }

            if (!response.StartsWith("230"))
            {
                throw new Exception("Authentication failed: " + response);
            }

            Console.WriteLine("Connected to " + _host);
        }
        catch (Exception ex)
        {
            Console.WriteLine("Error connecting to " + _host + ": " + ex.Message);
            // Rethrows after logging, so callers must handle the failure themselves.
            throw;
        }
    }

    public void Put(string localFilePath)
    {
        try
        {
            string fileName = Path.GetFileName(localFilePath);

            // Set file type to binary
            SendCommand("TYPE I");
            ReadResponse();

            // Set up data connection
            TcpListener dataListener = CreateDataConnection();

            // Send STOR command
            SendCommand($"STOR {fileName}");

            string response = ReadResponse();
            // 150 and 125 both mean the server is about to use the data connection. Any other
            // reply means no connection will arrive, and AcceptTcpClient would block.
            if (!response.StartsWith("150") && !response.StartsWith("125"))
            {
                throw new Exception("Error initiating file transfer: " + response);
            }

            // Accept the data connection from the server
            using (TcpClient dataClient = dataListener.AcceptTcpClient())
            using (NetworkStream dataStream = dataClient.GetStream())
            using (FileStream fileStream = File.OpenRead(localFilePath))
            {
                // Closing the data stream at the end of this using block marks the end of the
                // upload. The server replies 226 only after that, so the reply must be read after
                // the block.
                fileStream.CopyTo(dataStream);
            }

            dataListener.Stop();

            // Check for transfer complete
            response = ReadResponse();
            if (!response.StartsWith("226"))
            {
                throw new Exception("File transfer failed: " + response);
            }

            Console.WriteLine("Uploaded " + fileName + " to " + _host);
        }
        catch (Exception ex)
        {
            Console.WriteLine("Error uploading file: " + ex.Message);
            throw;
        }
        finally
        {
            // Do not close the control connection here
        }
    }

    /// <summary>
    /// The remote name is also used as the local path, so the file lands relative to the process
    /// working directory and replaces any file of that name.
    /// </summary>
    public void Get(string remoteFileName)
    {
        try
        {
            // Set file type to binary
            SendCommand("TYPE I");
            ReadResponse();

            // Set up data connection
            TcpListener dataListener = CreateDataConnection();

            // Send RETR command
            SendCommand($"RETR {remoteFileName}");

            string response = ReadResponse();
            if (!response.StartsWith("150") && !response.StartsWith("125"))
            {
                throw new Exception("Error initiating file transfer: " + response);
            }

            // Accept the data connection from the server
            using (TcpClient dataClient = dataListener.AcceptTcpClient())
            using (NetworkStream dataStream = dataClient.GetStream())
            using (FileStream fileStream = File.Create(remoteFileName))
            {
                // Reads until the server closes the data connection, which is how it marks the end
                // of the file.
                dataStream.CopyTo(fileStream);
            }

            dataListener.Stop();

            // Check for transfer complete
            response = ReadResponse();
            if (!response.StartsWith("226"))
            {
                throw new Exception("File transfer failed: " + response);
            }

            Console.WriteLine("Downloaded " + remoteFileName + " to current directory");
        }
        catch (Exception ex)
        {
            Console.WriteLine("Error downloading file: " + ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Port 0 lets the OS pick a free port. The address sent is the local end of the control
    /// socket, so it is the interface the server already talks to.
    /// </summary>
    private TcpListener CreateDataConnection()
    {
        // Start a listener on a random port
        TcpListener listener = new TcpListener(IPAddress.Any, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;

        // Get local IP address
        IPAddress localAddress = ((IPEndPoint)_controlClient.Client.LocalEndPoint).Address;
        byte[] ipBytes = localAddress.GetAddressBytes();

        // Send PORT command
        string portCommand = $"PORT {ipBytes[0]},{ipBytes[1]},{ipBytes[2]},{ipBytes[3]},{port / 256},{port % 256}";
        SendCommand(portCommand);

        string response = ReadResponse();
        if (!response.StartsWith("200"))
        {
            listener.Stop();
            throw new Exception("Failed to set up data connection: " + response);
        }

        return listener;
    }

    private void SendCommand(string command)
    {
        Console.WriteLine(">> " + command);
        _controlWriter.WriteLine(command);
    }

    private string ReadResponse()
    {
        // A reply of several lines begins "NNN-" and ends with a line that begins "NNN ". Its
        // first line is returned.
        string response = _controlReader.ReadLine();
        Console.WriteLine("<< " + response);
        if (response != null && response.Length > 3 && response[3] == '-')
        {
            string line;
            do
            {
                line = _controlReader.ReadLine();
                Console.WriteLine("<< " + line);
            }
            while (line != null && !line.StartsWith(response.Substring(0, 3) + " "));
        }
        return response;
    }

    public void Close()
    {
        // The reply to QUIT is not read before the socket closes.
        SendCommand("QUIT");
        _controlClient.Close();
        Console.WriteLine("FTP connection closed");
    }
}
