/*
 * End-to-end tests of the app's jobs. Each test prepares a data folder and passes lists of text
 * commands to Device.Run, together with the shared web service's URL, then splits the output with
 * Device.Screens to check what each "screen" command captured. A folder can be reused across
 * several Run calls, so a later call starts from whatever the earlier ones left there, such as the
 * session, the favourites or the database. This is how the tests check what survives a relaunch.
 * WithFavourites builds the usual starting state. Unsynced and an unreachable URL put the app in
 * the states that the sync-failure paths need.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace BrilaRix.Tests
{
    /// <summary>One test for each job the app offers: the app on the device, driven by typed commands, its screens read back.</summary>
    [Collection("web")]
    public class JobTests
    {
        /// <summary>
        /// Fills the three settings fields with the fixture's test credentials, saves, and then
        /// waits for the sign-in round trip; other tests use a different password to make the
        /// server refuse the same user.
        /// </summary>
        private static readonly string[] SignIn =
        {
            "type edtTxtServerURL https://projects.example/pwa", "type edtTxtUser ana", "type edtTxtPassword ana2026", "tap btnSave", "wait 1500"
        };
        /// <summary>
        /// Ticks list rows 0 and 2. With the list sorted by name, as
        /// FavouritesAreListedChosenAndCheckedAgainstTheServer checks, these are Customer Portal
        /// Relaunch and Harbour Bridge Retrofit, which is the pair later tests open by row index.
        /// </summary>
        private static readonly string[] ChooseTwo = { "tap listv 0 chkBoxFavorito", "tap listv 2 chkBoxFavorito", "tap btnSave", "wait 2000" };

        /// <summary>
        /// Injected by xUnit from the "web" collection. Tests in that collection share one service
        /// instance and do not run in parallel with each other.
        /// </summary>
        private readonly WebService _web;
        public JobTests(WebService web) { _web = web; }

        /// <summary>
        /// Every launch through this helper reaches the fixture; tests that need the server
        /// unreachable call Device.Run directly with another URL instead.
        /// </summary>
        private string Run(string data, params string[] commands) => Device.Run(data, _web.Url, commands);

        /// <summary>A data folder signed in as ana with two favourites synchronized; then runs in the same launch.</summary>
        private string WithFavourites(out string output, params string[] then)
        {
            // A new folder, so no state from another test leaks in; such a folder starts on the
            // intro, which is why the first command skips it.
            string data = Device.NewDataFolder();
            // Sign-in, choice and the caller's commands all run in one launch, so output holds the
            // screens produced by then.
            output = Run(data, new[] { "tap skip" }.Concat(SignIn).Concat(ChooseTwo).Concat(then).ToArray());
            return data;
        }

        /// <summary>
        /// For tests that start a new launch afterwards and don't need the setup output.
        /// </summary>
        private string WithFavourites() => WithFavourites(out _);

        /// <summary>The state right after favourites were chosen and before their first sync: no cost stored.</summary>
        private static void Unsynced(string data)
        {
            // Opens the app's own database file under the data folder directly with sqlite-net,
            // bypassing the app.
            using var db = new SQLite.SQLiteConnection(Path.Combine(data, "Documents", "PPMFast.db"));
            // Used together with an unreachable URL, this state is what makes the app show the
            // retry dialog instead of its stored list; see the sync and logout tests.
            db.Execute("UPDATE ProjectEntity SET Cost_Value = NULL");
        }

        [Fact]
        public void LaunchShowsTheIntroOnceWithItsDots()
        {
            string data = Device.NewDataFolder();
            // The intro has three pages: each next moves on one page, the third shows DONE instead
            // of skip, and the fourth screen, after the last next, is the settings form.
            var screens = Device.Screens(Run(data, "screen", "tap next", "screen", "tap next", "screen", "tap next", "wait 300", "screen"));
            Assert.Contains("dot1 ImageView src=dot_selected", screens[0]);
            Assert.Contains("dot2 ImageView src=dot_selected", screens[1]);
            Assert.Contains("dot1 ImageView src=white_dot", screens[1]);
            Assert.Contains("next Button \"DONE\"", screens[2]);
            Assert.DoesNotContain("skip Button", screens[2]);
            Assert.StartsWith("SettingsView", screens[3]);

            // A second launch on the same folder goes straight to settings, so the intro is shown
            // only once.
            Assert.StartsWith("SettingsView", Device.Screens(Run(data, "wait 300", "screen"))[0]);
        }

        [Fact]
        public void FirstScreenFollowsTheSessionAndTheFavourites()
        {
            string data = Device.NewDataFolder();
            // The screen is captured after skipping the intro but before the sign-in commands run.
            var screens = Device.Screens(Run(data, new[] { "tap skip", "wait 300", "screen" }.Concat(SignIn).ToArray()));
            Assert.StartsWith("SettingsView", screens[0]);
            // New launch: the session is kept but no favourites exist yet, so the app opens on the
            // favourites choice.
            Assert.StartsWith("FavoriteProjectsView", Device.Screens(Run(data, "wait 1000", "screen"))[0]);
            // This launch already starts on the favourites screen, so ChooseTwo can run without
            // any sign-in.
            Run(data, ChooseTwo);
            // With favourites stored, the next launch opens on MyProjectsView.
            Assert.StartsWith("MyProjectsView", Device.Screens(Run(data, "wait 300", "screen"))[0]);
        }

        [Fact]
        public void SignInChecksFieldsAndNetworkThenKeepsTheSessionEncrypted()
        {
            string data = Device.NewDataFolder();
            // Save with every field empty; fill the fields and save with the network off; turn the
            // network on, pick 15 in the number picker and save again. The three "screen" commands
            // capture these three outcomes in order.
            var output = Run(data, new[] { "tap skip", "wait 300", "tap btnSave", "screen", "type edtTxtServerURL https://projects.example/pwa",
                "type edtTxtUser ana", "type edtTxtPassword ana2026", "network off", "tap btnSave", "screen", "network on", "pick numberPicker 15", "tap btnSave", "wait 1500", "screen" });
            var screens = Device.Screens(output);
            Assert.Contains("textViewErroServerURL TextView \"Required\"", screens[0]);
            Assert.Contains("textViewErroUser TextView \"Required\"", screens[0]);
            Assert.Contains("textViewErroPassword TextView \"Required\"", screens[0]);
            Assert.Contains("Fill the Required Fields.", screens[0]);
            // Once the fields are filled, their Required markers are gone even though the save
            // failed for lack of network.
            Assert.DoesNotContain("textViewErroUser", screens[1]);
            Assert.Contains("The network is not avaiable", screens[1]);
            Assert.StartsWith("FavoriteProjectsView", screens[2]);

            // Concatenates every non-database file under the folder, so the checks find the stored
            // settings wherever the app writes them.
            string preferences = string.Concat(Directory.GetFiles(data, "*", SearchOption.AllDirectories).Where(f => !f.EndsWith(".db")).Select(File.ReadAllText));
            Assert.Contains("\"User\":\"ana\"", preferences);
            // The value picked in numberPicker is the one stored as TimeToUpdate.
            Assert.Contains("\"TimeToUpdate\":15", preferences);
            // The password typed in must not appear in plain text anywhere in these files.
            Assert.DoesNotContain("ana2026", preferences);
        }

        [Fact]
        public void FavouritesAreListedChosenAndCheckedAgainstTheServer()
        {
            string data = Device.NewDataFolder();
            // Screens in order: the list right after sign-in; save with nothing ticked;
            // SelectFavorites ticking all; then a second SelectFavorites, ticking row 1 and
            // saving.
            var screens = Device.Screens(Run(data, new[] { "tap skip" }.Concat(SignIn).Concat(new[] {
                "screen", "tap btnSave", "screen", "tap SelectFavorites", "screen", "tap SelectFavorites", "tap listv 1 chkBoxFavorito", "tap btnSave", "wait 2000", "screen" }).ToArray()));
            // Each row line carries its name as the first quoted text, so splitting on the quote
            // character and taking index 1 gives the name.
            string[] names = screens[0].Split('\n').Where(l => l.Contains("txtViewProjectName")).Select(l => l.Split('"')[1]).ToArray();
            Assert.Equal(new[] { "Customer Portal Relaunch", "Data Centre Migration", "Harbour Bridge Retrofit", "Warehouse Automation Pilot" }, names);
            Assert.Contains("No project has been selected", screens[1]);
            // All four rows show a ticked box after the first SelectFavorites.
            Assert.Equal(4, screens[2].Split('\n').Count(l => l.Contains("chkBoxFavorito CheckBox [x]")));
            Assert.StartsWith("MyProjectsView", screens[3]);
            Assert.Contains("Data Centre Migration", screens[3]);
            // Only the project ticked on row 1 reaches MyProjectsView.
            Assert.DoesNotContain("Harbour Bridge Retrofit", screens[3]);

            string wrong = Device.NewDataFolder();
            // A second, fresh folder where the password is wrong, so the server refuses the
            // sign-in.
            screens = Device.Screens(Run(wrong, "tap skip", "type edtTxtServerURL https://projects.example/pwa", "type edtTxtUser ana",
                "type edtTxtPassword nope", "tap btnSave", "wait 300", "screen"));
            // Appended as screens[1]: the signed-in first folder, with the network off, opening
            // settings from the menu.
            screens.AddRange(Device.Screens(Run(data, "network off", "menu action_settings", "wait 300", "screen")));
            Assert.StartsWith("SettingsView", screens[0]);
            Assert.Contains("We couldn't connect to the enviroment with the provided data.", screens[0]);
            Assert.Contains("edtTxtServerURL EditText \"https://projects.example/pwa\"", screens[0]);
            Assert.Contains("edtTxtUser EditText \"ana\"", screens[0]);
            // After a refused sign-in the URL and user stay filled in, but the password field is
            // cleared.
            Assert.Contains("edtTxtPassword EditText \"\"", screens[0]);
            Assert.StartsWith("SettingsView", screens[1]);
            Assert.Contains("The network is not avaiable", screens[1]);
        }

        [Fact]
        public void MyProjectsSyncFirstThenReadLocallyAndShowTheSyncState()
        {
            // The screen captured in the same launch that chose favourites, that is, right after
            // the first sync.
            string data = WithFavourites(out string output, "screen");
            var first = Device.Screens(output)[0];
            Assert.Contains("txtViewProjectCostMoney TextView \"$780k\"", first);
            Assert.Contains("txtDataSynchronized", first);

            // With the server unreachable the list still shows a cost read from the local
            // database, and no progress indicator appears.
            var offline = Device.Screens(Device.Run(data, "http://127.0.0.1:9", "wait 500", "screen"))[0];
            Assert.Contains("txtViewProjectCostMoney TextView \"$4.8M\"", offline);
            Assert.DoesNotContain("ProgressCircle", offline);

            // Back online: the stored list shows first, then the sync marker appears after the
            // further wait.
            var later = Device.Screens(Run(data, "wait 300", "screen", "wait 1500", "screen"));
            Assert.Contains("62% completed", later[0]);
            Assert.Contains("txtDataSynchronized", later[1]);

            Unsynced(data);
            // With no cost stored and no server, the app offers a retry or a change of login
            // instead of the list.
            var dialog = Device.Screens(Device.Run(data, "http://127.0.0.1:9", "wait 300", "screen"))[0];
            Assert.Contains("[positive: Try again] [negative: Change login information]", dialog);
        }

        [Fact]
        public void ProjectDetailsShowTheTabsWithTheOwnersContact()
        {
            string data = WithFavourites();
            // Row 1 is the second favourite. The phone and email icons are tapped, tabs 1 and 2
            // are shown, then back, and row 0 is opened.
            var output = Run(data, "wait 300", "tap listv 1", "wait 300", "screen", "tap information_manager_phone_icon", "tap information_manager_email_icon",
                "tab 1", "screen", "tab 2", "screen", "back", "wait 300", "tap listv 0", "wait 300", "screen");
            var screens = Device.Screens(output);
            Assert.Contains("txtViewVariationCostValue TextView \"$-250k\"", screens[0]);
            Assert.Contains("txtViewVariationScheduleValue TextView \"-21 days\"", screens[0]);
            Assert.Contains("txtViewScheduleValue TextView \"21/04/2027\"", screens[0]);
            Assert.Contains("cost_color View bg=#FFD32F2F", screens[0]);
            Assert.Contains("txtManagerName TextView \"Carla Mendes\"", screens[0]);
            Assert.Contains("txtManagerNumber TextView \"+1 555 0103\"", screens[0]);
            // Only the dial scheme is checked here; the email action must carry the owner's
            // address.
            Assert.Contains("[dial] tel:", output);
            Assert.Contains("[send] mailto:carla.mendes@projects.example", output);
            Assert.Contains("history_list[1] txtViewName TextView \"Bridge reopened\"", screens[1]);
            Assert.Contains("team_list[0] txtViewName TextView \"Ana Ribeiro\"", screens[2]);
            // screens[3] is the other favourite's details, whose team tab lists two members.
            Assert.Contains("2 Team*", screens[3]);
            Assert.Contains("team_list[1] txtViewName TextView \"Bruno Costa\"", screens[3]);
        }

        [Fact]
        public void CompletingATaskPostsItAndTheNextSyncKeepsIt()
        {
            string data = WithFavourites();
            // Opens the first favourite on tab 3, captures the task list, then completes task row
            // 1 with an image.
            var output = Run(data, "wait 300", "tap listv 0", "wait 300", "tab 3", "screen", "tap my_tasks_list 1", "tap btnChooseImage", "tap btnCompletetask", "wait 1500", "screen");
            var screens = Device.Screens(output);
            Assert.Contains("my_tasks_list[1] checkBoxComplete CheckBox [ ]", screens[0]);
            // The task count in the tab title and row 1's checked box reflect the completion, with
            // no error dialog.
            Assert.Contains("3 My Tasks*", screens[1]);
            Assert.Contains("my_tasks_list[1] checkBoxComplete CheckBox [x]", screens[1]);
            Assert.DoesNotContain("[dialog]", screens[1]);

            // The sync in this launch must not undo the completion, because the server now holds
            // the task as completed too.
            var synced = Device.Screens(Run(data, "wait 1500", "tap listv 0", "wait 300", "tab 3", "screen"))[0];
            Assert.Contains("my_tasks_list[1] checkBoxComplete CheckBox [x]", synced);

            // With the server unreachable, completing task row 2 fails and the app offers a retry.
            var failed = Device.Screens(Device.Run(data, "http://127.0.0.1:9", "wait 300", "tap listv 0", "wait 300", "tab 3", "tap my_tasks_list 2",
                "tap btnCompletetask", "wait 1000", "screen"))[0];
            Assert.Contains("\"Failed to complete task. Do you want to try again?\" [positive: Try again] [negative: No]", failed);
        }

        [Fact]
        public void ChangingFavouritesDropsTheLocalDatabase()
        {
            string data = WithFavourites();
            // The settings menu from MyProjects leads back to the favourites choice, with no
            // project ticked.
            var screens = Device.Screens(Run(data, "wait 300", "menu action_settings", "wait 1500", "screen"));
            Assert.StartsWith("FavoriteProjectsView", screens[0]);
            Assert.DoesNotContain("[x]", screens[0]);
            using (var db = new SQLite.SQLiteConnection(Path.Combine(data, "Documents", "PPMFast.db")))
                Assert.Equal(0, db.ExecuteScalar<int>("SELECT COUNT(*) FROM ProjectEntity"));
            // A relaunch also stays on the favourites choice, since none are stored.
            Assert.StartsWith("FavoriteProjectsView", Device.Screens(Run(data, "wait 1000", "screen"))[0]);

            data = WithFavourites();
            // The exit menu of the project details screen leads to the same favourites choice.
            screens = Device.Screens(Run(data, "wait 300", "tap listv 0", "wait 300", "menu menuDetalharProjetoSair", "wait 1500", "screen"));
            Assert.StartsWith("FavoriteProjectsView", screens[0]);
        }

        [Fact]
        public void LogoutEndsTheSessionFromEveryScreen()
        {
            string data = Device.NewDataFolder();
            // Signing in and using the settings menu from the favourites screen ends the session.
            var screens = Device.Screens(Run(data, new[] { "tap skip" }.Concat(SignIn).Concat(new[] { "menu action_configuracoes", "wait 300", "screen" }).ToArray()));
            Assert.StartsWith("SettingsView", screens[0]);
            // The relaunch stays on settings, so the session was not kept.
            Assert.StartsWith("SettingsView", Device.Screens(Run(data, "wait 300", "screen"))[0]);

            // Two further routes to logout: the menu on MyProjects, and the menu of an opened
            // project's details.
            foreach (var commands in new[] { new[] { "menu action_configuracoes" }, new[] { "tap listv 0", "wait 300", "menu menuDetalharProjetoSettings" } })
            {
                data = WithFavourites();
                Assert.StartsWith("SettingsView", Device.Screens(Run(data, new[] { "wait 300" }.Concat(commands).Concat(new[] { "wait 300", "screen" }).ToArray()))[0]);
                // Logging out from these screens also deletes the local database file.
                Assert.False(File.Exists(Path.Combine(data, "Documents", "PPMFast.db")));
                Assert.StartsWith("SettingsView", Device.Screens(Run(data, "wait 300", "screen"))[0]);
            }

            data = WithFavourites();
            Unsynced(data);
            // The negative button of the retry dialog, "Change login information", also ends the
            // session.
            var fromDialog = Device.Screens(Device.Run(data, "http://127.0.0.1:9", "wait 300", "dialog negative", "wait 300", "screen"))[0];
            Assert.StartsWith("SettingsView", fromDialog);
        }

        [Fact]
        public void ConnectivityChangesCancelAndRestartTheSync()
        {
            string data = WithFavourites();
            // The sync marker is shown after a sync, disappears when the network goes off, and
            // returns after the network comes back and another sync runs.
            var screens = Device.Screens(Run(data, "wait 1500", "screen", "network off", "screen", "network on", "wait 1500", "screen"));
            Assert.Contains("txtDataSynchronized", screens[0]);
            Assert.DoesNotContain("txtDataSynchronized", screens[1]);
            Assert.Contains("txtDataSynchronized", screens[2]);
        }

        [Fact]
        public void SplashScreenHandsOverToTheIntroWhileItIsDue()
        {
            string data = Device.NewDataFolder();
            // Starts the program on its splash screen. On a new folder the splash hands over to
            // the intro, and tapping skip records that the intro was seen.
            var screens = Device.Screens(Device.RunProgram("BrilaRixDevice.dll --activity SplashScreen", data, _web.Url, "wait 300", "screen", "tap skip"));
            Assert.StartsWith("IntroView", screens[0]);
            // On the same folder, the splash now leads to settings instead.
            screens = Device.Screens(Device.RunProgram("BrilaRixDevice.dll --activity SplashScreen", data, _web.Url, "wait 500", "screen"));
            Assert.StartsWith("SettingsView", screens[0]);
        }

        [Fact]
        public void FrameworkExampleUsesSessionLoadingConnectionDialogsAndEncryption()
        {
            string data = Device.NewDataFolder();
            // A separate example program runs on the same folder and service. Its output lines
            // report the session, loading, network and decryption steps, and its screens show two
            // dialogs: the first before the network goes off, the second after "dialog positive".
            var output = Device.RunProgram("SyvotecExample.dll", data, _web.Url, "screen", "network off", "dialog positive", "screen");
            Assert.Contains("session after login: logged in True, id 42", output);
            Assert.Contains("session after logout: logged in False, id 0", output);
            Assert.Contains("loading indicator closed", output);
            Assert.Contains("network available: True", output);
            Assert.Contains("decrypted: segredo", output);
            var screens = Device.Screens(output);
            Assert.Contains("Something failed. Try again?", screens[0]);
            Assert.DoesNotContain("Erro de Conexão", screens[0]);
            Assert.Contains("network available: False", output);
            // Only after the network went off does the connection error dialog appear.
            Assert.Contains("Erro de Conexão", screens[1]);
        }
    }
}
