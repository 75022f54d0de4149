/*
 * Drives the plug-in end to end through its windows on one background STA thread. The static
 * constructor clears a temporary data folder, points the data location and the listing address at
 * local files, and starts a thread that runs queued work under a WinForms synchronization context.
 * Each test hands its body to Ui, which queues it, blocks until it finishes and rethrows any
 * failure on the test thread. While the body runs, a timer on that thread closes message forms and
 * records their text, and passes the settings dialog to the callback that Settings stored. Helpers
 * reach private controls by reflection, and PumpUntil spins the message loop while pages load
 * asynchronously.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using MiniExcelLibs;
using Newtonsoft.Json;
using Obsalin;
using SunnyUI.Common;
using Xunit;

/// <summary>
/// Receives the status text the plug-in writes through ReWriteMainStatus and keeps only the latest
/// one, which the continue test checks.
/// </summary>
public class Menu
{
    public string Status;
    public void ReWriteMainStatus(string text) => Status = text;
}

public class Tests
{
    /// <summary>
    /// The only feed of the UI thread: Ui adds one action per test, and the thread consumes them in
    /// order for the life of the process.
    /// </summary>
    static readonly BlockingCollection<Action> UiWork = new BlockingCollection<Action>();
    static readonly string DataFolder = Path.Combine(Path.GetTempPath(), "allanuncios-tests");
    readonly Menu menu = new Menu();
    readonly List<string> messages = new List<string>();
    /// <summary>
    /// Set by Settings and cleared by the timer when it hands over a settings dialog, so a null
    /// value afterwards proves the callback ran exactly once.
    /// </summary>
    Action<Form> onSettings;

    static Tests()
    {
        // Deleting first keeps files saved by an earlier run, such as sessions read back when a
        // window opens, from changing what a test sees.
        if (Directory.Exists(DataFolder))
            Directory.Delete(DataFolder, true);
        // DataFile expects the plug-in's files under this folder, so the variable must be set
        // before any plug-in code runs.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", DataFolder);
        Environment.SetEnvironmentVariable("ALLANUNCIOS_URL", Page("listing.html"));
        var thread = new Thread(() =>
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            foreach (var work in UiWork.GetConsumingEnumerable())
                work();
        }) { IsBackground = true };
        // WinForms controls need a single-threaded apartment; the flag above lets the process exit
        // while the loop still waits for work.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    /// <summary>
    /// For example, Page("ad1.html") gives the file URI of pages/ad1.html under the working
    /// directory, which is the form the result rows are compared with.
    /// </summary>
    static string Page(string name) => new Uri(Path.GetFullPath(Path.Combine("pages", name))).AbsoluteUri;

    /// <summary>
    /// For example, DataFile("stop", ".json") gives
    /// &lt;temp&gt;/allanuncios-tests/Obsalin/stop-1.json; the "-1" matches the Id of 1 that Open
    /// gives every account.
    /// </summary>
    static string DataFile(string code, string extension) => Path.Combine(DataFolder, "Obsalin", code + "-1" + extension);

    /// <summary>
    /// Looks the field up on the runtime type, so protected fields of a base class such as btnOK
    /// are found, but a private field declared only on a base class is not; a missing field ends in
    /// a NullReferenceException.
    /// </summary>
    static T Get<T>(object owner, string field) =>
        (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);

    static void Click(object owner, string button) => Get<Button>(owner, button).PerformClick();

    /// <summary>
    /// Cells whose value is not a string come back as null.
    /// </summary>
    static string[] Column(FrmWithCallBack window, int column) =>
        window.Result.Data2.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[column].Value as string).ToArray();

    /// <summary>
    /// Runs body on the one UI thread that all tests share (WinForms under Mono posts to the thread that first
    /// used it); message dialogs are closed as they open and their texts kept.
    /// </summary>
    void Ui(Action body)
    {
        Exception failure = null;
        var done = new ManualResetEventSlim();
        UiWork.Add(() =>
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // The first visible modal form is the dialog that ShowDialog opened while the body
                // is blocked in its call.
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal && form.Visible);
                if (dialog is FrmAllanunciosComCoSetting && onSettings != null)
                {
                    var use = onSettings;
                    onSettings = null;
                    try { use(dialog); } catch (Exception error) { failure = error; dialog.Close(); }
                }
                else if (dialog?.GetType() == typeof(Form))
                {
                    messages.Add(dialog.Controls[0].Text);
                    dialog.Close();
                }
            };
            timer.Start();
            // A failure already recorded by the settings callback is kept over the body's own,
            // since it is the earlier cause.
            try { body(); } catch (Exception error) { failure = failure ?? error; }
            timer.Dispose();
            // Windows left open would remain in Application.OpenForms, where the next test's timer
            // could pick them up.
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            done.Set();
        });
        done.Wait();
        // Rethrowing through ExceptionDispatchInfo keeps the original stack trace for the test
        // report.
        if (failure != null)
            ExceptionDispatchInfo.Capture(failure).Throw();
    }

    /// <summary>
    /// Runs on the UI thread inside a test body, so DoEvents lets posted navigation continuations
    /// and timer ticks run; after 30 seconds without success the assertion fails.
    /// </summary>
    static void PumpUntil(Func<bool> done)
    {
        for (var end = DateTime.Now.AddSeconds(30); !done() && DateTime.Now < end; Thread.Sleep(20))
            Application.DoEvents();
        Assert.True(done());
    }

    AppPlugin Open(string code)
    {
        var plugin = new AppPlugin(new Account { Code = code, Id = 1 }, menu);
        plugin.PluginForm().Show();
        return plugin;
    }

    /// <summary>
    /// The button opens the dialog modally, so Click returns only after the timer's callback has
    /// closed it.
    /// </summary>
    void Settings(FrmAllanunciosComCo window, Action<FrmAllanunciosComCoSetting> use)
    {
        onSettings = dialog => use((FrmAllanunciosComCoSetting)dialog);
        Click(window, "BtnOtherOptions");
        Assert.Null(onSettings);
    }

    [Fact]
    public void The_host_loads_the_plugin()
    {
        Ui(() =>
        {
            var plugin = Open("host");
            var name = plugin.Name();
            Assert.StartsWith("host", name);
            Assert.EndsWith("1", name);
            Assert.True(name.Length > "host1".Length);
            Assert.Contains(plugin.FrmPlugin, plugin.PluginForm().Controls.Cast<Control>());
        });
    }

    [Fact]
    public void Olx_user_json_binds_lang_the_showroom_address_and_images()
    {
        var user = JsonConvert.DeserializeObject<OlxUser>(
            @"{""data"":{""id"":5,""lang"":""es"",""showroom_address"":{""city"":""Cali"",""latitude"":""3.45""},""images"":[{""id"":9876543210,""url"":""u""}]}}");
        Assert.Equal("es", user.Data.Language);
        Assert.Equal("Cali", user.Data.showroom_address.City);
        Assert.Equal("3.45", user.Data.showroom_address.latitude);
        Assert.Equal(9876543210, user.Data.images[0].Id);
    }

    [Fact]
    public void Start_lists_a_row_per_ad_and_offers_to_continue()
    {
        Ui(() =>
        {
            var plugin = Open("start");
            plugin.Start();
            PumpUntil(() => Get<Button>(plugin.FrmPlugin, "BtnContinue").Visible);
            Assert.Equal(new[] { Page("ad1.html"), Page("ad2.html") }, Column(plugin.FrmPlugin, 0));
            Assert.Equal("Success : 2 item(s)", plugin.FrmPlugin.Log.Datas.Single().Message);
        });
    }

    [Fact]
    public void Start_ends_when_the_limit_is_reached()
    {
        Ui(() =>
        {
            var window = Open("limit").FrmPlugin;
            Get<Sunny.UI.UITextBox>(window, "LimitResults").IntValue = 2;
            window.Start();
            PumpUntil(() => messages.Count == 1);
            Assert.Equal("Success", messages[0]);
            Assert.False(Get<Button>(window, "BtnContinue").Visible);
            Assert.StartsWith("Scrapy End", window.Log.Datas.Last().Message);
        });
    }

    [Fact]
    public void Continue_reads_each_ad_into_its_row_and_the_excel_file()
    {
        Ui(() =>
        {
            var window = Open("continue").FrmPlugin;
            window.Start();
            Click(window, "BtnContinue");
            PumpUntil(() => window.Log.Datas.Count == 3);
            Assert.Equal(new[] { "Apartamento en Bogotá", "Bicicleta de ruta" }, Column(window, 1));
            // the second ad has a date but no price and no description
            Assert.Equal(new[] { "Tres habitaciones, dos baños. Más fotos en Llame ya", "" }, Column(window, 2));
            Assert.Equal("Select all : 2 item(s)", window.Log.Datas.Last().Message);
            Assert.Equal("Waiting 2 ...", menu.Status);
            var excel = MiniExcel.Query(DataFile("continue", ".xlsx"), useHeaderRow: true).Cast<IDictionary<string, object>>().ToList();
            Assert.Equal(new object[] { Page("ad2.html"), "Bicicleta de ruta" }, new[] { excel[1]["Url"], excel[1]["1"] });
        });
    }

    [Fact]
    public void Stop_makes_the_window_ready_and_saves_the_session()
    {
        Ui(() =>
        {
            var window = Open("stop").FrmPlugin;
            Click(window, "BtnProses");
            Assert.Equal("Stop", Get<Button>(window, "BtnProses").Text);
            Click(window, "BtnProses");
            Assert.False(window.Session.IsProcessing);
            Assert.Equal("Start", Get<Button>(window, "BtnProses").Text);
            Assert.True(File.Exists(DataFile("stop", ".json")));
        });
    }

    [Fact]
    public void Closing_saves_the_session_and_the_next_window_shows_it()
    {
        Ui(() =>
        {
            var plugin = Open("session");
            plugin.Start();
            plugin.FrmPlugin.Session.JmlInsert = 3;
            var urls = Column(plugin.FrmPlugin, 0);
            plugin.PluginForm().Close();
            var again = Open("session");
            Assert.Equal(urls, Column(again.FrmPlugin, 0));
            Assert.Equal(1, again.FrmPlugin.Log.Data2.Rows.Count);
            Assert.Same(again.FrmPlugin.Result.Datas, again.FrmPlugin.Session.Results);
            Assert.Equal(3, again.FrmPlugin.Session.JmlInsert);
            again.ResetCount();
            Assert.Equal(0, again.FrmPlugin.Session.JmlInsert);
        });
    }

    [Fact]
    public void Export_shows_with_results_and_names_its_file()
    {
        Ui(() =>
        {
            var window = Open("export").FrmPlugin;
            Assert.False(Get<Button>(window, "BtnExportToExcel").Visible);
            window.Start();
            Click(window, "BtnProses");
            Click(window, "BtnExportToExcel");
            Assert.Equal("Export to Excel: " + DataFile("export", ".xlsx"), messages.Single());
            Assert.Equal(2, MiniExcel.Query(DataFile("export", ".xlsx"), useHeaderRow: true).Count());
        });
    }

    [Fact]
    public void A_filtered_address_is_not_loaded_and_an_empty_filter_blocks_nothing()
    {
        Ui(() =>
        {
            var window = Open("filters").FrmPlugin;
            window.Browser.InitFilterUrl(new[] { "" }, CoreWebView2WebResourceContext.All);
            window.Session.Cfg.FilterUrls = "";
            window.Start();
            Assert.Equal(2, window.Result.Data2.Rows.Count);
            window.Session.Cfg.FilterUrls = "pages/listing.html";
            window.Start();
            Assert.Empty(window.MainDoc.QuerySelectorAll("a"));
            Assert.Equal(2, window.Result.Data2.Rows.Count);
        });
    }

    [Fact]
    public void Form_texts_json_translates_both_windows()
    {
        // The texts file sits next to the plug-in assembly, and clearing the static field current
        // makes the next window read it again.
        var file = Path.Combine(Path.GetDirectoryName(typeof(FormTexts).Assembly.Location), "FormTexts.json");
        var current = typeof(BaseConfig<FormTexts>).GetField("current", BindingFlags.Static | BindingFlags.NonPublic);
        try
        {
            File.WriteAllText(file, @"{""Start"":""Iniciar"",""Options"":""Opciones""}");
            current.SetValue(null, null);
            Ui(() =>
            {
                var window = Open("texts").FrmPlugin;
                Assert.Equal("Iniciar", Get<Button>(window, "BtnProses").Text);
                Settings(window, dialog =>
                {
                    Assert.Equal("Opciones", dialog.Text);
                    dialog.Close();
                });
            });
            File.Delete(file);
            current.SetValue(null, null);
            Ui(() => Assert.Equal("Start", Get<Button>(Open("texts").FrmPlugin, "BtnProses").Text));
        }
        finally
        {
            File.Delete(file);
            current.SetValue(null, null);
        }
    }

    [Fact]
    public void Settings_keep_what_is_entered_with_the_password_encrypted()
    {
        Ui(() =>
        {
            var window = Open("settings").FrmPlugin;
            Settings(window, dialog =>
            {
                Get<TextBox>(dialog, "Username").Text = "ana";
                Get<TextBox>(dialog, "Password").Text = "secreto";
                Get<TextBox>(dialog, "IntervalDetailMax").Text = "9";
                Get<TextBox>(dialog, "FilterUrls").Text = "anuncio-99";
                Get<TextBox>(dialog, "FilterPhoneInitial").Text = "(31) 2";
                Assert.Contains("(31) 2", Get<Label>(dialog, "FilterPhoneInitialInfo").Text);
                Click(dialog, "btnOK");
            });
            var cfg = window.Session.Cfg;
            Assert.Equal(new object[] { "ana", 9, "anuncio-99", "(31) 2" }, new object[] { cfg.Username, cfg.IntervalDetailMax, cfg.FilterUrls, cfg.FilterPhoneInitial });
            Assert.NotEqual("secreto", cfg.Password);
            Settings(window, dialog =>
            {
                Assert.Equal("secreto", Get<TextBox>(dialog, "Password").Text);
                Click(dialog, "btnCancel");
            });
        });
    }

    [Fact]
    public void Reset_default_fills_the_dialog_from_new_settings()
    {
        Ui(() =>
        {
            var window = Open("reset").FrmPlugin;
            window.Session.Cfg.IntervalListMax = 30;
            window.Session.Cfg.FilterUrls = "x";
            Settings(window, dialog =>
            {
                Assert.Equal("30", Get<TextBox>(dialog, "IntervalListMax").Text);
                Click(dialog, "BtnReset");
                Assert.Equal("5", Get<TextBox>(dialog, "IntervalListMax").Text);
                Assert.Equal(new AppSettings().FilterUrls, Get<TextBox>(dialog, "FilterUrls").Text);
                Click(dialog, "btnCancel");
            });
        });
    }

    [Fact]
    public void A_non_numeric_interval_keeps_what_came_before_and_is_reported()
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Ui(() =>
            {
                var window = Open("interval").FrmPlugin;
                Settings(window, dialog =>
                {
                    Get<TextBox>(dialog, "IntervalListMax").Text = "7";
                    Get<TextBox>(dialog, "IntervalNextPageMin").Text = "x";
                    Get<TextBox>(dialog, "IntervalDetailMax").Text = "8";
                    Click(dialog, "btnOK");
                });
                var cfg = window.Session.Cfg;
                Assert.Equal(new[] { 7, 1, 5 }, new[] { cfg.IntervalListMax, cfg.IntervalNextPageMin, cfg.IntervalDetailMax });
            });
        }
        finally
        {
            // Console output is restored before the final assertion so that its failure is
            // reported normally.
            Console.SetOut(console);
        }
        Assert.Contains("btnOK_Click 3", output.ToString());
    }
}
