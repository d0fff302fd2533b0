/*
 * Drives folderControl through its user interface. Each test writes a config.json beside the test
 * output, opens the panel in a real window, fills its text boxes and clicks its buttons. It then
 * checks the rewritten config and the folders made under a temporary directory unique to the test.
 * Clicks that open a modal window are answered by a timer, so the test thread is not left waiting
 * for a user. All tests share the one config path, so each test writes its own config before
 * opening the panel.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SmartClient.Tests
{
    public class folderControlTests : IDisposable
    {
        // The panel's own path: under the test host BaseDirectory has no trailing slash, so this is a
        // "net48smart" folder beside the test output.
        static readonly string configPath = AppDomain.CurrentDomain.BaseDirectory + "smart\\config.json";
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder; Dispose
        /// deletes it recursively.
        /// </summary>
        readonly string tmp = Path.Combine(Path.GetTempPath(), "smart_" + Guid.NewGuid().ToString("N"));
        Form form;

        public void Dispose()
        {
            form?.Dispose();
            if (Directory.Exists(tmp)) Directory.Delete(tmp, true);
        }

        /// <summary>
        /// Puts a relative folder name under tmp: R("xml") gives tmp\xml. Names such as
        /// "xml/Smart_Logs" keep their forward slash, which Windows accepts as a separator.
        /// </summary>
        string R(string pasta) => Path.Combine(tmp, pasta);

        static void EscreverConfig(object config)
        {
            // The folder is created first because File.WriteAllText throws when the target
            // directory does not exist.
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "smart");
            // Anonymous-type property names become the JSON keys exactly as written, such as Token
            // and root_ncm.
            File.WriteAllText(configPath, JObject.FromObject(config).ToString());
        }

        static JObject LerConfig() => JObject.Parse(File.ReadAllText(configPath));

        // Opens the panel in a window, as Program does.
        folderControl Abrir()
        {
            // Disposing the earlier window means a second Salvar in the same test acts on a newly
            // built panel, not on the first one.
            form?.Dispose();
            folderControl painel = new folderControl();
            form = new Form { ClientSize = painel.Size };
            form.Controls.Add(painel);
            form.Show();
            return painel;
        }

        /// <summary>
        /// Only direct children are searched, so a missing name throws IndexOutOfRangeException and
        /// a control of another type throws InvalidCastException.
        /// </summary>
        static T Achar<T>(Control painel, string nome) where T : Control => (T)painel.Controls.Find(nome, false)[0];

        // Clicks a button whose handler opens a modal window; a timer presses that window's OK or Cancel
        // and the window's title is returned.
        static string Clicar(Control painel, string botao, bool aceitar = true)
        {
            string titulo = null;
            // This is the Windows Forms timer, so Tick runs on the UI thread. A modal window's own
            // message loop keeps pumping it while PerformClick below is blocked.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // If the modal window is not open yet, this tick does nothing and the next one
                // tries again, 100 ms later.
                Form dialogo = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialogo == null) return;
                // The timer is stopped before the click, so it cannot press a later window as
                // well.
                timer.Stop();
                titulo = dialogo.Text;
                (aceitar ? dialogo.AcceptButton : dialogo.CancelButton).PerformClick();
            };
            timer.Start();
            Achar<Button>(painel, botao).PerformClick();
            timer.Dispose();
            // Stays null when the clicked handler opens no modal Form. The tests expect "Sucesso"
            // or "Erro" here.
            return titulo;
        }

        /// <summary>
        /// Points all three roots at folders under tmp and presses the save button, returning the
        /// title of the message it shows.
        /// </summary>
        string Salvar(string xml, string coletas, string ncm)
        {
            folderControl painel = Abrir();
            Achar<TextBox>(painel, "input_xml").Text = R(xml);
            Achar<TextBox>(painel, "input_coleta").Text = R(coletas);
            Achar<TextBox>(painel, "input_ncm").Text = R(ncm);
            return Clicar(painel, "button4");
        }

        [Fact]
        public void AbrirMostraAsRaizesDoConfig()
        {
            // An empty Token array is enough for the panel to open and show the three roots.
            EscreverConfig(new { Token = new object[0], root = "/x", root_coletas = "/c", root_ncm = "/n" });
            folderControl painel = Abrir();
            Assert.Equal(new[] { "/x", "/c", "/n" }, new[] { "input_xml", "input_coleta", "input_ncm" }.Select(n => Achar<TextBox>(painel, n).Text));
        }

        [Fact]
        public void SelecionarPoeAPastaEscolhidaNaCaixaECancelarADeixaComoEstava()
        {
            // root_ncm holds a known value, so the cancelled selection below can be seen to leave
            // it unchanged.
            EscreverConfig(new { Token = new object[0], root = "", root_coletas = "", root_ncm = "/tmp/n1" });
            folderControl painel = Abrir();
            Directory.CreateDirectory(tmp);
            // Reads the private folderBrowser field by reflection. GetField returns null if that
            // field is renamed, and GetValue then throws. Setting SelectedPath first makes
            // accepting the dialog return tmp.
            var dialogo = (FolderBrowserDialog)typeof(folderControl).GetField("folderBrowser", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(painel);
            dialogo.SelectedPath = tmp;

            Clicar(painel, "btn_xml");
            Assert.Equal(tmp, Achar<TextBox>(painel, "input_xml").Text);

            Clicar(painel, "btn_ncm", aceitar: false);
            Assert.Equal("/tmp/n1", Achar<TextBox>(painel, "input_ncm").Text);
        }

        [Fact]
        public void SalvarComUmaTransportadoraCriaAsPastasDiretoNasRaizes()
        {
            // With a single carrier, the folders named after segurado ("Transp ABC") are expected
            // directly inside each root, with no carrier subfolder.
            EscreverConfig(new { Token = new[] { new { token = "t1", cnpj = "123", segurado = "ABC" } } });
            Salvar("xml", "col", "ncm");

            JObject config = LerConfig();
            Assert.Equal(new[] { R("xml"), R("col"), R("ncm") }, new[] { "root", "root_coletas", "root_ncm" }.Select(k => (string)config[k]));
            JToken token = config["Token"][0];
            Assert.Equal("t1", (string)token["token"]);
            Assert.Equal("123", (string)token["cnpj"]);
            foreach (string pasta in new[] { "xml/averbacao_Transp ABC", "xml/Smart_Backup", "xml/Smart_Erros", "xml/Smart_Logs", "xml/SL_API_Averbados", "xml/SL_API_Erros",
                "col/coletas_Transp ABC", "col/Smart_Coletas_Backup", "col/Smart_Coletas_Erros", "col/Smart_Coletas_Logs",
                "ncm/NCM_Transp ABC", "ncm/Smart_Ncm_Backup", "ncm/Smart_Ncm_Erros", "ncm/Smart_Ncm_Logs" })
                Assert.True(Directory.Exists(R(pasta)), pasta);
            Assert.Equal(R("xml"), (string)token["rootTransp"]);
            // The expected values are joined with a literal backslash, so they match only while
            // the panel uses the Windows separator.
            Assert.Equal(R("xml") + "\\averbacao_Transp ABC", (string)token["Smart_Averba"]);
            Assert.Equal(R("xml") + "\\SL_API_Erros", (string)token["SL_API_Erros"]);
            Assert.Equal(R("col") + "\\coletas_Transp ABC", (string)token["Smart_Coletas"]);
            Assert.Equal(R("col") + "\\Smart_Coletas_Logs", (string)token["Smart_Coletas_Logs"]);
            Assert.Equal(R("ncm") + "\\NCM_Transp ABC", (string)token["Smart_Ncm"]);
            Assert.Equal(R("ncm") + "\\Smart_Ncm_Backup", (string)token["Smart_Ncm_Backup"]);
        }

        [Fact]
        public void SalvarComDuasTransportadorasMoveAsPastasDaPrimeiraParaASuaPasta()
        {
            // The first save lays out one carrier flat. Files are then placed in its folders, and
            // the saved config, including the fields the panel added, is fed back with a second
            // carrier.
            EscreverConfig(new { Token = new[] { new { segurado = "ABC" } } });
            Salvar("xml", "col", "ncm");
            File.WriteAllText(R("xml/averbacao_Transp ABC/a.xml"), "");
            File.WriteAllText(R("col/coletas_Transp ABC/c.txt"), "");
            File.WriteAllText(R("ncm/NCM_Transp ABC/n.txt"), "");
            JObject config = LerConfig();
            ((JArray)config["Token"]).Add(new JObject { ["segurado"] = "DEF" });
            EscreverConfig(config);
            Salvar("xml", "col", "ncm");

            // Adding the second carrier is expected to move the first carrier's folders, contents
            // included, into per-carrier folders: "Transp", "Coletas" and "NCM" followed by the
            // segurado.
            Assert.True(File.Exists(R("xml/Transp ABC/averbacao_Transp ABC/a.xml")));
            Assert.True(File.Exists(R("col/Coletas ABC/coletas_Transp ABC/c.txt")));
            Assert.True(File.Exists(R("ncm/NCM ABC/NCM_Transp ABC/n.txt")));
            // Ordinal sorting makes the check independent of the order GetDirectories returns. The
            // ncm root must then hold exactly the two carrier folders.
            Assert.Equal(new[] { "NCM ABC", "NCM DEF" }, Directory.GetDirectories(R("ncm")).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            Assert.True(Directory.Exists(R("xml/Transp DEF/averbacao_Transp DEF")));
            Assert.True(Directory.Exists(R("col/Coletas DEF/Smart_Coletas_Logs")));
            Assert.True(Directory.Exists(R("ncm/NCM DEF/Smart_Ncm_Erros")));
            JToken abc = LerConfig()["Token"][0];
            Assert.Equal(R("xml") + "\\Transp ABC\\averbacao_Transp ABC", (string)abc["Smart_Averba"]);
            Assert.Equal(R("ncm") + "\\NCM ABC", (string)abc["rootNcmTransp"]);
        }

        [Fact]
        public void SalvarComDuasTransportadorasMudandoSoARaizDeColetasMoveAsColetas()
        {
            EscreverConfig(new { Token = new[] { new { segurado = "ABC" }, new { segurado = "DEF" } } });
            Salvar("xml", "col", "ncm");
            File.WriteAllText(R("col/Coletas ABC/coletas_Transp ABC/c.txt"), "");
            // Only the collections root changes, from col to col2, and its contents are expected
            // to move there.
            Assert.Equal("Sucesso", Salvar("xml", "col2", "ncm"));

            Assert.True(File.Exists(R("col2/Coletas ABC/coletas_Transp ABC/c.txt")));
            Assert.True(Directory.Exists(R("col2/Coletas DEF/Smart_Coletas_Backup")));
            Assert.Equal(new[] { R("col2") + "\\Coletas ABC\\coletas_Transp ABC", R("col2") + "\\Coletas DEF\\coletas_Transp DEF" },
                LerConfig()["Token"].Select(t => (string)t["Smart_Coletas"]));

            // A root that is a file: the carriers' folders can't be made there, and the user is told so.
            File.WriteAllText(R("arquivo"), "");
            // The ncm root points at an existing file, so no folder can be made there.
            Assert.Equal("Erro", Salvar("xml", "col2", "arquivo"));
        }
    }
}
