/*
 * Sends plain-text email with optional CC, BCC and file attachments over SMTP with STARTTLS,
 * authenticating with an OAuth2 access token obtained through MSAL. Construction reads the client
 * id, tenant, authority prefix and scopes from the sysconfg table and keeps a sysvars repository
 * for per-user lookups. Each SendEmailAsync call builds a fresh public client application whose
 * token cache is persisted per sender address, tries a silent token first and falls back to an
 * interactive prompt, then hands the token to SendTheEmailAsync. Failures are appended to a
 * per-user log file, and debug tracing goes there too when enabled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using DataIntegration;
using MailKit.Net.Smtp;
using MailKit.Security;
using Microsoft.Identity.Client;
using Microsoft.Identity.Client.Desktop;
using MimeKit;
using NXAOSMTP.Repositories;

namespace NXAOSMTP
{
    public class NxSmtp
    {
        /// <summary>
        /// Filled by InitialiseVariables from sysconfg; instance and tenant are later joined to
        /// form the authority.
        /// </summary>
        private string clientId;
        private string tenant;
        private string instance;
        /// <summary>
        /// Assigned only in CreateApplication, so it stays null until the first SendEmailAsync
        /// call, and SignOut needs such a call to have happened first.
        /// </summary>
        private IPublicClientApplication clientApp;
        private readonly bool enableDebug;
        private List<string> scopes;
        private SysvarsRepo sysvarsRepo;

        /// <summary>
        /// Both constructors assign server and portNumber, so these initial values are replaced on
        /// every construction path.
        /// </summary>
        private readonly string server = "mail.office365.com";
        private readonly int portNumber = 587;

        /// <summary>
        /// Relative name, so the file is resolved against the current working directory, and each
        /// OS user gets a separate log.
        /// </summary>
        private readonly string logFile =
            $"{Environment.UserName.TrimEnd()}_NXAOSMTP.log";

        //---------------------------------
        //---------------------------------
        public NxSmtp(string server, int portNumber, bool enableDebug)
        {
            try
            {
                // enableDebug must be set before the first WriteDebugMessage call, because that
                // method checks it to decide whether to log.
                this.server = server;
                this.portNumber = portNumber;
                this.enableDebug = enableDebug;

                // Builds its own data layer from the configured connection string; the other
                // constructor takes one from the caller.
                var sqlDbLayer = new sql(new Brarara.DataAccessConfiguration().DbConnectionString);

                WriteDebugMessage(
                    "Called default constructor. About to initialise variables");
                InitialiseVariables(sqlDbLayer);
                WriteDebugMessage(
                    "Called default constructor. Finished initialising variables");

                sysvarsRepo = new SysvarsRepo(sqlDbLayer);
            }
            catch (Exception e)
            {
                // Any failure, including a missing sysconfg row, is rethrown as a plain Exception
                // that carries only the original message text.
                throw new Exception("Error while trying to initialise NxSmtp program. Error message is " + e.Message);
            }

        }

        //---------------------------------
        //---------------------------------
        public NxSmtp(sql sqlDbLayer, string server, int portNumber, bool enableDebug)
        {
            try
            {
                this.server = server;
                this.portNumber = portNumber;
                this.enableDebug = enableDebug;

                WriteDebugMessage(
                    "Called constructor with 1 parameter. About to initialise variables");
                InitialiseVariables(sqlDbLayer);
                WriteDebugMessage(
                    "Called constructor with 1 parameter. Finished initialising variables");

                sysvarsRepo = new SysvarsRepo(sqlDbLayer);
            }
            catch (Exception e)
            {
                throw new Exception("Error while trying to initialise NxSmtp. Error message is " + e.Message);
            }
        }

        //---------------------------------
        //---------------------------------
        private void InitialiseVariables(sql sqlDbLayer)
        {
            // get config values 
            var sys = new SysconfgRepo(sqlDbLayer);
            // SysconfgRepo.GetAValue throws when a row is absent, so each of these four settings
            // must exist or construction fails.
            clientId = sys.GetAValue("OAUTH2_ClientId");
            WriteDebugMessage($"Client id {clientId}");

            tenant = sys.GetAValue("OAUTH2_TenantId");
            WriteDebugMessage($"Tenant id {tenant}");

            instance = sys.GetAValue("OAUTH2_Instance");
            WriteDebugMessage($"Instance {instance}");

            var sScopes = sys.GetAValue("OAUTH2_SCOPES");
            WriteDebugMessage($"Scopes {sScopes}");

            scopes = new List<string>();
            // Scopes are comma-separated with empty entries dropped and no trimming: "a,,b" yields
            // ["a","b"], while "a, b" yields ["a"," b"].
            foreach (var item in sScopes.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                scopes.Add(item);
            }
        }

        //---------------------------------
        //---------------------------------
        private void CreateApplication(bool useWam, string fromAddress)
        {
            // Instance and tenant are concatenated with no separator, so instance must end with
            // "/" for the authority to be well formed; true asks MSAL to validate it.
            var builder = PublicClientApplicationBuilder.Create(clientId)
                .WithAuthority(instance + tenant, true)
                .WithDefaultRedirectUri();

            if (useWam)
            {
                // Only used when useWam is true; SendEmailAsync passes false, so that path never
                // takes this branch.
                builder.WithWindowsBroker(true);
            }

            // clientApp belongs to this instance, so each call replaces only this instance's
            // application.
            clientApp = builder.Build();

            try
            {
                //---------------------------------------
                // This hooks up the cache into our application
                //---------------------------------------
                var cacheHelper = new TokenCacheHelper(fromAddress);
                // The cache file is keyed by OS user and sender address; if hooking it up throws,
                // the error is only logged under debug and the application keeps MSAL's in-memory
                // cache.
                cacheHelper.EnableSerialization(clientApp.UserTokenCache);
            }
            catch (Exception e)
            {
                WriteDebugMessage(
                    $"CreateApplication. Error while trying to create application. Error message is {e.Message}.");
            }
        }

        //--------------------------------
        //--------------------------------
        public async Task<bool> SendEmailAsync(string fromAddress,
                                List<string> toAddresses,
                                List<string> ccAddresses,
                                List<string> bccAddresses,
                                string sSubject,
                                string sBody,
                                List<string> attachments,
                                string nexusUser)
        {
            // Used only by the interactive fallback, as the account to preselect.
            var firstAccount = PublicClientApplication.OperatingSystemAccount;

            WriteDebugMessage("SendEmailAsync. Got first account.");

            AuthenticationResult authResult;

            try
            {
                WriteDebugMessage(
                              $"SendEmailAsync. About to call CreateApplication for from address {fromAddress}.");

                // A new application is built for every send, so cached tokens survive between
                // calls only through the cache file.
                CreateApplication(false, fromAddress);

                WriteDebugMessage("Nexus User: " + nexusUser);

                //get the correct email address for THIS USER from system parameters
                var loginhint = sysvarsRepo.GetAValue("OFFICE365USR$NAME$" + nexusUser);
                // Example: nexusUser "JS" reads sysvars key "OFFICE365USR$NAME$JS"; a missing row
                // gives "" and the hint becomes fromAddress.
                if (string.IsNullOrEmpty(loginhint)) loginhint = fromAddress;

                WriteDebugMessage("Login hint: " + loginhint);

                // Throws MsalUiRequiredException when the cache holds no usable token for this
                // hint, which routes to the interactive branch below.
                authResult = await clientApp.AcquireTokenSilent(scopes, loginhint).ExecuteAsync();

                WriteDebugMessage("Got token from server!!. About to send email.");

                await SendTheEmailAsync(authResult, fromAddress, toAddresses, ccAddresses, bccAddresses, sSubject, sBody, attachments);

                WriteDebugMessage($"Got token from server!!. Successfully sent email to {fromAddress}.");
            }
            catch (MsalUiRequiredException muiRequExc)
            {
                try
                {
                    WriteDebugMessage(
                        $"MsalUiRequiredException exception :(. About to acquire token in interactive mode. Error message is {muiRequExc.Message}.");

                    // Opens an account picker; SendTheEmailAsync runs again here because the
                    // silent attempt above never reached it.
                    authResult = await clientApp.AcquireTokenInteractive(scopes)
                        .WithAccount(firstAccount)
                        .WithPrompt(Prompt.SelectAccount)
                        .ExecuteAsync();

                    WriteDebugMessage("MsalUiRequiredException exception :(. Got token from interactive mode. About to send email!!");
                    
                    await SendTheEmailAsync(authResult, fromAddress, toAddresses, ccAddresses, bccAddresses, sSubject, sBody, attachments);
                    
                    WriteDebugMessage("MsalUiRequiredException exception :(. Sent email :)");
                }
                catch (MsalException msalException)
                {
                    WriteToFile("MsalException: Error acquiring token for emailing: " + msalException.Message);
                    // Only MSAL errors are wrapped here; any other error in this branch, such as
                    // an SMTP failure, propagates unwrapped and bypasses the general catch below.
                    throw new Exception("Error acquiring token for emailing: " + msalException.Message);
                }
            }
            catch (Exception e)
            {
                // Catches every non-UI-required failure of the silent path, including SMTP errors
                // from SendTheEmailAsync, and rethrows it with only the message text.
                WriteToFile("Exception: Error acquiring token for emailing: " + e.Message);
                throw new Exception("Error acquiring token silently: " + e.Message);
            }

            // Reached only on success; every failure path throws, so the result is always true
            // when the method returns.
            return true;

        }

        //--------------------------------
        //--------------------------------
        private async Task SendTheEmailAsync(AuthenticationResult authResult,
            string fromAddresses, List<string> toAddresses, List<string> ccAddresses, List<string> bccAddresses, string sSubject, string sBody, List<string> attachments)
        {
            // The SMTP login uses the token's account name, which can differ from the From
            // address.
            var oauth2 = new SaslMechanismOAuth2(authResult.Account.Username, authResult.AccessToken);
            var email = new MimeMessage();
            // MailboxAddress.Parse throws on a malformed address, and each recipient list must be
            // non-null, because foreach over null throws; empty lists are fine.
            email.From.Add(MailboxAddress.Parse(fromAddresses));

           
            foreach (var s in toAddresses)
            {
                email.To.Add(MailboxAddress.Parse(s));
            }

            foreach (var s in ccAddresses)
            {
                email.Cc.Add(MailboxAddress.Parse(s));
            }

            foreach (var s in bccAddresses)
            {
                email.Bcc.Add(MailboxAddress.Parse(s));
            }

            var builder = new BodyBuilder
            {
                TextBody = sBody
            };

            foreach (var s in attachments)
            {
                // Each entry is a file path that is read from disk into an attachment, so a
                // missing file aborts the send.
                await builder.Attachments.AddAsync(s);
            }

           
            email.Body = builder.ToMessageBody();
            email.Subject = sSubject;

            using (var emailClient = new SmtpClient())
            {
                //The last parameter here is to use SSL (Which you should!)
                WriteDebugMessage($"SendTheEmailAsync: Server {server} Port {portNumber}");

                // Connects in plain text and upgrades with STARTTLS before authenticating.
                await emailClient.ConnectAsync(server, portNumber, SecureSocketOptions.StartTls);

                WriteDebugMessage("SendTheEmailAsync: Trying to authenticate");

                await emailClient.AuthenticateAsync(oauth2);
                    
                WriteDebugMessage("SendTheEmailAsync: Trying to send");
                    
                await emailClient.SendAsync(email);
               
                WriteDebugMessage("Trying to disconnect");
                // true sends QUIT before closing; if any earlier step throws, the using block
                // still disposes the client.
                await emailClient.DisconnectAsync(true);
            }


        }

        //--------------------------------
        //--------------------------------
        private async Task<string> GetHttpContentWithToken(string url, string token)
        {
            // Posts to url with a bearer token and returns the response body; on any exception it
            // returns the exception text instead of throwing.
            var httpClient = new HttpClient();
            HttpResponseMessage response;

            try
            {
                var request = new HttpRequestMessage(HttpMethod.Post, url);
                var defaultRequestHeaders = request.Headers;

                defaultRequestHeaders.Authorization =
                    new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);
                response = await httpClient.SendAsync(request);
                return await response.Content.ReadAsStringAsync();
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }

        }

        //-----------------------------
        //-----------------------------
        public async Task SignOut()
        {
            // Removes only the first cached account, which the cache file then persists through
            // the after-access hook.
            var accounts = await clientApp.GetAccountsAsync();
            if (accounts.Any())
            {
                await clientApp.RemoveAsync(accounts.FirstOrDefault());
            }
        }

        //---------------------------------
        // Private helper method to write
        // debug message to log file
        //---------------------------------
        private void WriteDebugMessage(string msg)
        {
            // Debug output goes to the same file as errors, only when the flag from the
            // constructor is set.
            if (enableDebug)
            {
                WriteToFile(msg);
            }
        }

        //--------------------------------
        // Write message to log file
        //--------------------------------
        private void WriteToFile(string sMsg)
        {
            System.IO.StreamWriter file = null;
            System.IO.FileStream fileStream = null;

            try
            {
                // Invariant-culture timestamp plus a tab, so log lines have the same format on
                // every machine locale.
                var timeStamp = DateTime.Now.ToString(CultureInfo.InvariantCulture) + '\t';

                // Append mode creates the file if it is missing; there is no catch, so an I/O
                // error here propagates to the caller.
                fileStream = new System.IO.FileStream(logFile,
                    System.IO.FileMode.Append,
                    System.IO.FileAccess.Write);

                file = new System.IO.StreamWriter(fileStream);

                file.WriteLine(timeStamp + sMsg);
                file.Flush();
                fileStream.Flush();
            }
            finally
            {
                // Closing in finally releases the file even when the write fails.
                file?.Close();
                fileStream?.Close();
            }
        }
    }
}
