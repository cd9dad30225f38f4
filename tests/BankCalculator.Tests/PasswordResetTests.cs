/*
 * Starts an SMTP server process for each test instance, on a free loopback port with its own
 * Maildir, and a factory of its own whose mail port points at it. The tests read delivered
 * messages from the Maildir, decode the body, pull the reset token out of the link and drive the
 * reset endpoint with it. One test instead expires the token directly in the database. Dispose
 * stops the host, then the mail process, then deletes the directory.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Http.Json;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using BankCalculator.API.Domain.Contexts;
using BankCalculator.Shared.DTOs;
using BankCalculator.Shared.DTOs.User;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace BankCalculator.Tests;

/// <summary>
/// Sends the reset mail through the mail server's stand-in, Debian's python3-aiosmtpd, started
/// here on a free port of this machine with a Maildir of its own.
/// </summary>
public class PasswordResetTests : IDisposable
{
    private readonly string _maildir = Path.Combine(Path.GetTempPath(), $"bankcalculator-mail-{Guid.NewGuid():N}");
    private readonly Process _mailServer;
    private readonly ApiFactory _api;

    public PasswordResetTests()
    {
        // Port 0 makes the system pick a free port; stopping the listener frees it for the mail
        // server.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();

        // -l sets the listening address and -c selects the Mailbox handler, which stores each
        // message under the directory that follows.
        _mailServer = Process.Start("/usr/bin/python3", $"-m aiosmtpd -n -l 127.0.0.1:{port} -c aiosmtpd.handlers.Mailbox {_maildir}");
        var started = Stopwatch.StartNew();
        // Polls every 100 ms and fails the test after 20 seconds if nothing accepts a connection.
        while (!Accepts(port))
        {
            Assert.True(started.Elapsed < TimeSpan.FromSeconds(20), "The mail server did not start.");
            Thread.Sleep(100);
        }

        _api = new ApiFactory { Settings = { ["MailServer:Port"] = port.ToString() } };
    }

    private static bool Accepts(int port)
    {
        try
        {
            using var client = new TcpClient("127.0.0.1", port);
            return true;
        }
        catch (SocketException)
        {
            return false;
        }
    }

    public void Dispose()
    {
        _api.Dispose();
        _mailServer.Kill();
        // Waits for the process to end before the directory it writes to is deleted.
        _mailServer.WaitForExit();
        Directory.Delete(_maildir, true);
    }

    /// <summary>
    /// A Maildir puts newly delivered messages in its new subfolder, one file each.
    /// </summary>
    private string[] Mails() => Directory.GetFiles(Path.Combine(_maildir, "new"));

    private static string Body(string mailFile)
    {
        // CRLF is turned into LF first so the blank line that ends the headers is found as two
        // LFs; the rest is taken as one Base64 body with its line breaks removed.
        var mail = File.ReadAllText(mailFile).Replace("\r\n", "\n");
        var body = mail[(mail.IndexOf("\n\n", StringComparison.Ordinal) + 2)..];
        return Encoding.UTF8.GetString(Convert.FromBase64String(body.Replace("\n", "")));
    }

    private Task<HttpResponseMessage> Reset(string token, string password, string repeatPassword)
        => _api.CreateClient().PostAsJsonAsync("api/User/ResetPassword", new ResetPasswordRequestDto { PasswordResetToken = token, Password = password, RepeatPassword = repeatPassword });

    [Fact]
    public async Task PasswordReset_MailsLinkWhoseTokenSetsNewPassword()
    {
        var email = $"{Guid.NewGuid():N}@bankcalculator.cz";
        var admin = await _api.SignedInClient();
        (await admin.PostAsJsonAsync("api/User", new CreateUserRequestDto { Email = email, Password = "Staré1", RepeatPassword = "Staré1" })).EnsureSuccessStatusCode();
        var client = _api.CreateClient();

        var sent = await client.PostAsJsonAsync("api/User/SendPasswordResetEmail", new SendPasswordResetEmailRequestDto { Email = email });
        Assert.Equal(HttpStatusCode.OK, sent.StatusCode);
        Assert.True((await sent.Content.ReadFromJsonAsync<SendPasswordResetEmailResponseDto>(ApiFactory.Json)).Sent);
        var mail = Assert.Single(Mails());
        Assert.Contains($"To: {email}", File.ReadAllText(mail));
        // Group 1 is the 64-character token; with no match it is empty, which the next assert
        // catches.
        var token = Regex.Match(Body(mail), @"http://127\.0\.0\.1:5000/reset-password\?token=([a-z0-9]{64})").Groups[1].Value;
        Assert.NotEmpty(token);

        var differing = await Reset(token, "Nové1", "Nové2");
        Assert.Equal("Passwords do not match.", (await differing.Content.ReadFromJsonAsync<ErrorDto>(ApiFactory.Json)).Message);
        Assert.Equal(HttpStatusCode.BadRequest, (await Reset(new string('x', 64), "Nové1", "Nové1")).StatusCode);

        // The password with spaces around it is accepted against the plain repeat, and signing in
        // with 'Nové1' works, so the spaces are dropped.
        Assert.Equal(HttpStatusCode.OK, (await Reset(token, " Nové1 ", "Nové1")).StatusCode);
        Assert.NotEmpty(await _api.SignIn(email, "Nové1"));
        // A token that has been used once is refused.
        Assert.Equal(HttpStatusCode.BadRequest, (await Reset(token, "Třetí1", "Třetí1")).StatusCode);

        var unknown = await client.PostAsJsonAsync("api/User/SendPasswordResetEmail", new SendPasswordResetEmailRequestDto { Email = "nikdo@bankcalculator.cz" });
        Assert.Equal(HttpStatusCode.OK, unknown.StatusCode);
        // An unknown address still gets 200, but no second mail is written.
        Assert.Single(Mails());
    }

    [Fact]
    public async Task ResetPassword_RefusesExpiredToken()
    {
        await _api.CreateClient().PostAsJsonAsync("api/User/SendPasswordResetEmail", new SendPasswordResetEmailRequestDto { Email = ApiFactory.SeededEmail });
        string token;
        // AppDbContext is scoped, so it is taken from a scope; the token is then set to have
        // expired a minute ago.
        using (var scope = _api.Services.CreateScope())
        {
            var context = scope.ServiceProvider.GetRequiredService<AppDbContext>();
            var user = context.Users.Single(u => u.Email == ApiFactory.SeededEmail);
            token = user.PasswordResetToken;
            user.PasswordResetTokenExpiration = DateTime.Now.AddMinutes(-1);
            context.SaveChanges();
        }

        var response = await Reset(token, ApiFactory.SeededPassword, ApiFactory.SeededPassword);

        Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        Assert.Equal("Password reset token has expired.", (await response.Content.ReadFromJsonAsync<ErrorDto>(ApiFactory.Json)).Message);
    }
}
