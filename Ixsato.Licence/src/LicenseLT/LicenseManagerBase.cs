/*
 * Runs a licence workflow for one application: a login dialog collects credentials, a token is
 * requested for AppId and written to the token file, then the active licence is downloaded into
 * the licence file. Subclasses supply AppId, Title, the HTTP client and the hardware and date
 * checks. StartShowLoginDialog and StartValidateLicense queue work on the WPF dispatcher and
 * return at once. ValidateLicense may show the dialog, then calls ReadLicense, which downloads
 * only when LicenseInfo's type counts as invalid, and then raises OnValidateLicenseFinished.
 * Server failures are either turned into German user messages or appended to logger.txt beside the
 * licence file.
 */
using Ixsato.Licence.ClientServices.Models.V2;
using Ixsato.Licence.Services.Models;
using Ixsato.LicenseLT.UI;
using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;

namespace Ixsato.LicenseLT
{
    public abstract partial class LicenseManagerBase : ILicenseManagerLT
    {
        /// <summary>
        /// Held by ShowLoginDialog's background task while the dialog runs, so two callers on
        /// different threads cannot open login dialogs at the same time.
        /// </summary>
        protected object _lock = new object();
        public StringBuilder logger;
        /// <summary>
        /// Created once in the constructor and never replaced; it supplies both LicenseFilePath and
        /// TokenFilePath.
        /// </summary>
        private readonly LicensePaths ServicePath;
        private LicenseInfo licenseInfo;
        public abstract int AppId { get; }
        public abstract string Title { get; }
        public abstract Ixsato.Licence.ClientServices.REST.Common.IHttpClient GetHttpClient { get; }

        public abstract int GetFeatureCode();
        public abstract string GetHardwareId();
        public abstract DateTime GetLicenseExpirationDate();
        public abstract DateTime GetLicenseOfflineExpirationDate();
        public abstract bool ValidateLicenseFile();

        public string LicenseFilePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ServicePath.LicenseFilePath;
        }

        public string TokenFilePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ServicePath.TokenFilePath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected LicenseManagerBase()
        {
            ServicePath = new LicensePaths();
        }

        public LicenseInfo LicenseInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => licenseInfo;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set => licenseInfo = value;
        }

        #region Public Methods

        /// <summary>
        /// Any failure reading the token file, such as a missing or unreadable file, gives an empty
        /// string rather than an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetUserName()
        {
            try
            {
                var tokenFile = GetTokenFile();
                return tokenFile.username;
            }
            catch
            {
                return string.Empty;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TokenFileV4 GetTokenFile()
        {
            return FileAccess.GetTokenFileContent(TokenFilePath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual async Task CreateTokenFile(string userName, string password)
        {
            // If the request throws, nothing is written, so the token file keeps whatever state it
            // had before.
            var token = await GetHttpClient.RequestTokenAsync<Token>(AppId, userName, password);
            FileAccess.CreateTokenFileContent(TokenFilePath, token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Logout()
        {
            FileAccess.DeleteTokenFileContent(TokenFilePath);
        }

        /// <summary>
        /// Only looks the user up by name; every outcome comes back as a message. Exactly one match
        /// gives "account already exists". Zero, several or a null result (null?.Length is null,
        /// which is not 1) gives "contact your administrator".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<LicenseInfo.Message> CreateUser(string userName)
        {
            try
            {
                UserInfo[] user = await GetHttpClient.GetResourcesAsync<UserInfo[]>(
                    urlFormat: "Users?filter=Username:{0}", userName);

                return user?.Length == 1
                     ? new LicenseInfo.Message(
                         $"Für den Benutzer '{userName}' existiert bereits ein Konto.",
                         LicenseInfo.Message.TemplateType.Error)
                     : new LicenseInfo.Message(
                         $"Bitte wenden Sie sich an Ihren Administrator,\num den Benutzer '{userName}' anzulegen.",
                         LicenseInfo.Message.TemplateType.Error);
            }
            catch (AggregateException ex) when (ex.InnerException is WebException)
            {
                // A network failure gives a Warning and is not logged; every other exception is
                // logged and reported as an Error.
                return new LicenseInfo.Message(
                    "Keine Verbindung zum Lizenzserver.\nBitte prüfen sie die Netzwerkverbindung.",
                    LicenseInfo.Message.TemplateType.Warning);
            }
            catch (Exception ex)
            {
                Log("ServerAccess.GetUser failed.", ex);
                return new LicenseInfo.Message(
                    "Unbekannter Serverfehler.",
                    LicenseInfo.Message.TemplateType.Error);
            }
        }

        /// <summary>
        /// Writes the bytes returned for AppId into the licence file. A "no active licence" answer
        /// deletes the local licence file. Network and other errors are only logged and leave the
        /// existing file in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual async Task GetLicenseFileContentAsync()
        {
            try
            {
                var licenseFile = await GetHttpClient.GetResourcesAsync<Byte[]>(
                    urlFormat: "Licenses/ActiveLicenses/{0}?tokenfile=true", AppId);
                FileAccess.CreateLicenseFileContent(LicenseFilePath, licenseFile);
            }
            catch (BadRequestException ex)
            {
                // Deleting here means an older licence file cannot keep being read after the
                // server reports that no licence is active.
                Log($"No active license found for '{GetUserNameFromToken()}'.");
                FileAccess.DeleteLicenseFileContent(LicenseFilePath);
            }
            catch (AggregateException ex) when ((ex.InnerException as Ixsato.Licence.Services.Exceptions.ClientServiceException).ErrorCode == 1404)
            {
                Log($"No active license found for '{GetUserNameFromToken()}'.");
                FileAccess.DeleteLicenseFileContent(LicenseFilePath);
            }
            catch (AggregateException ex) when (ex.InnerException is WebException)
            {
                Log("TryReadLicenseFileFromServer failed.", ex);
            }
            catch (Exception ex)
            {
                Log("TryReadLicenseFileFromServer failed.", ex);
            }
        }

        [method: MethodImpl(MethodImplOptions.NoInlining)]
        public event OnValidateLicenseFinishedHandler OnValidateLicenseFinished;

        /// <summary>
        /// Fire-and-forget: the dialog runs later on the dispatcher. Validation follows only when
        /// validateLicenseAfter is true and the dialog was not cancelled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartShowLoginDialog(bool validateLicenseAfter = true, IntPtr owner = default)
        {
            var dispatcher = System.Windows.Application.Current.Dispatcher;

            dispatcher.BeginInvoke(
                (Action)(async () =>
                {
                    ShowLoginDialogResult result = ShowLoginDialog(owner);
                    if (validateLicenseAfter && result != ShowLoginDialogResult.Canceled)
                    {
                        await ValidateLicense();
                    }
                })
            );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartValidateLicense(bool skipLoginDialog = false, IntPtr owner = default)
        {
            var dispatcher = System.Windows.Application.Current.Dispatcher;

            // Returns before validation runs; callers get the outcome only through
            // OnValidateLicenseFinished.
            dispatcher.BeginInvoke(
                (Action)(async () => await ValidateLicense(skipLoginDialog, owner))
            );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual async Task ReadLicense()
        {
            // A current LicenseInfo whose type is not in the invalid list skips the download. For
            // example, LicenseExpired triggers a fresh download.
            if (!ValidateLicenseFileInternal())
                await GetLicenseFileContentAsync();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual async Task ValidateLicense(bool skipLoginDialog = false, IntPtr owner = default)
        {
            // Cancelling the dialog reports false with a null LicenseInfo and skips ReadLicense
            // entirely.
            if (!skipLoginDialog)
            {
                ShowLoginDialogResult result = ShowLoginDialog(owner);
                if (result == ShowLoginDialogResult.Canceled)
                {
                    if (OnValidateLicenseFinished != null)
                        OnValidateLicenseFinished(this, new OnValidateLicenseFinishedHandlerArgs(false, default));

                    return;
                }
            }

            await ReadLicense();

            // Validity is worked out again after ReadLicense, so the event reflects whatever state
            // LicenseInfo is in after the download attempt.
            if (OnValidateLicenseFinished != null)
                OnValidateLicenseFinished(this, new OnValidateLicenseFinishedHandlerArgs(
                    ValidateLicenseFileInternal(),
                    LicenseInfo
                    ));
        }

        #endregion

        #region Private Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void Log(string message, Exception exception = null, [CallerMemberName] string method = "")
        {
            message = $"{method} : {message}";
            if (exception != null) message += Environment.NewLine + exception.GetType() + " : " + exception.Message;
            // The folder comes from FileAccess.LicenseFilePath, not from this instance's
            // ServicePath. It is created if missing before the text is appended.
            var slogFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(FileAccess.LicenseFilePath), "logger.txt");
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(slogFile))) System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(slogFile));
            System.IO.File.AppendAllText(slogFile, $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] : " + message + Environment.NewLine);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetUserNameFromToken()
        {
            try
            {
                return FileAccess.GetTokenFileContent(FileAccess.TokenFilePath).username;
            }
            catch { return default; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ShowLoginDialogResult ShowLoginDialog(IntPtr owner = default)
        {
            ShowLoginDialogResult result = ShowLoginDialogResult.Unknown;

            var task = Task.Run(() =>
            {
                lock (_lock)
                {
                    result = System.Windows.Application.Current.Dispatcher.Invoke(() =>
                    {
                        bool credentialsChanged = false;

                        // Each pass builds a fresh window and view model. Only the not-found case
                        // falls through to another pass; every other path returns.
                        do
                        {
                            var view = new AuthenticationView(this, Title);
                            var viewModel = (AuthenticationVM)view.DataContext;
                            // Sets a native owner handle so the dialog is parented to a window
                            // given only as an HWND.
                            if (owner != default)
                            {
                                WindowInteropHelper helper = new WindowInteropHelper(view);
                                helper.Owner = owner;
                            }
                            credentialsChanged = view.ShowDialog() == true;

                            // The view model's Close flag is checked before the dialog result, and
                            // it counts as a cancel.
                            if (viewModel.Close == true)
                            {
                                return ShowLoginDialogResult.Canceled;
                            }

                            // ShowDialog returning false or null means no new credentials were
                            // entered.
                            if (!credentialsChanged) return ShowLoginDialogResult.Canceled;
                            try
                            {
                                // The old token is removed first, so a failed login does not leave
                                // the previous user's token in place. The Wait calls wrap failures
                                // in AggregateException, which is why the handlers below inspect
                                // InnerException.
                                Logout();
                                CreateTokenFile(viewModel.Username, view.PasswordBox.Password).Wait();
                                GetLicenseFileContentAsync().Wait();
                                result = ShowLoginDialogResult.Successful;
                                return result;
                            }
                            catch (Exception ex) when (ex.InnerException is WebException wex)
                            {
                                // Chooses the message by HTTP status: 401 means wrong credentials,
                                // 403 means access refused, and anything else, including no
                                // response, gives a network warning. Each of these ends the dialog
                                // as Canceled.
                                switch (wex.Response as HttpWebResponse)
                                {
                                    case var x when x?.StatusCode == HttpStatusCode.Unauthorized: viewModel.Message = new LicenseInfo.Message("Falscher Benutzername und/oder Passwort.\nBitte wiederholen sie ihre Eingabe."); break;
                                    case var x when x?.StatusCode == HttpStatusCode.Forbidden: viewModel.Message = new LicenseInfo.Message("Der Zugriff wurde verweigert.\nBitte prüfen sie die Netzwerkverbindung."); break;
                                    default: viewModel.Message = new LicenseInfo.Message("Bitte prüfen Sie die Netzwerkverbindung.", LicenseInfo.Message.TemplateType.Warning); break;
                                }
                                return ShowLoginDialogResult.Canceled;
                            }
                            catch (Exception ex)
                            {
                                // A 404, whether reported as a WebException or as a
                                // ServerException, means the account does not exist. The message
                                // is set and the loop opens the dialog again.
                                if (ex.InnerException is WebException wex && wex.Response is HttpWebResponse resp && resp.StatusCode == HttpStatusCode.NotFound
                                    || ex.InnerException is Ixsato.Licence.ClientServices.REST.Common.ServerException sex && sex.StatusCode == HttpStatusCode.NotFound)
                                {
                                    viewModel.Message = new LicenseInfo.Message($"Für den Benutzer '{viewModel.Username}' wurde noch kein Konto angelegt.", LicenseInfo.Message.TemplateType.Warning);
                                }
                                else
                                {
                                    Log($"{nameof(ShowLoginDialog)} : Message = {ex.Message}", ex);
                                    viewModel.Message = new LicenseInfo.Message("Es ist ein Fehler aufgetreten.");
                                    // result is still Unknown here, because Successful is assigned
                                    // only on the success path.
                                    return result;
                                }
                            }

                        } while (true);
                    });
                }
            });

            // Waiting here lets the Task.Run lambda's assignment to result finish before it is
            // returned.
            task.Wait();

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RunAction(Action action) => action();

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ValidateLicenseFileInternal()
        {
            // An explicit list of failure states gives false. Any other type, including ones not
            // listed here, counts as valid.
            switch (LicenseInfo.LicenseInfoType)
            {
                case LicenseInfo.Type.None:
                case LicenseInfo.Type.UserDenied:
                case LicenseInfo.Type.LicenseExpired:
                case LicenseInfo.Type.ModelAccessDenied:
                case LicenseInfo.Type.AccessDeniedForThisCurrency:
                case LicenseInfo.Type.AccessDeniedForThisCountry:
                case LicenseInfo.Type.OfflineExpirationDateIsNotSet:
                case LicenseInfo.Type.OfflineExpirationDateIsNearlyReached:
                case LicenseInfo.Type.OfflineExpirationDateIsAlreadyReached:
                case LicenseInfo.Type.OfflineIsNotAllowed:
                case LicenseInfo.Type.HardwarekeyMismatch:
                case LicenseInfo.Type.WaitListFull:
                case LicenseInfo.Type.WaitListMember:
                case LicenseInfo.Type.IpAddressBlacklisted:
                case LicenseInfo.Type.OtpCodeRequired:
                case LicenseInfo.Type.OtpCodeInvalid:
                    return false;
                default:
                    return true;
            }
        }
        #endregion
        /// <summary>
        /// Immutable payload for OnValidateLicenseFinished. On cancel it carries false and a null
        /// LicenseInfo.
        /// </summary>
        public class OnValidateLicenseFinishedHandlerArgs
        {
            private readonly bool _isValid;
            private readonly LicenseInfo _licenseInfo;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public OnValidateLicenseFinishedHandlerArgs(bool isValid, LicenseInfo licenseInfo)
            {
                _isValid = isValid;
                _licenseInfo = licenseInfo;
            }
            public bool IsValid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => _isValid;
            }
            public LicenseInfo LicenseInfo
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => _licenseInfo;
            }
        }
        public enum ShowLoginDialogResult
        {
            /// <summary>
            /// Left in place when ShowLoginDialog ends on an unexpected error.
            /// </summary>
            Unknown,
            Successful,
            Canceled,
            Failed,
        }
    }
}
