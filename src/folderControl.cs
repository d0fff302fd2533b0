/*
 * Shows three root folder paths (XML, coletas, NCM) read from smart\config.json under the
 * application base directory, and lets the user change each through a shared folder dialog. The
 * constructor fills the boxes through atualizar_codes, which must run after InitializeComponent
 * has created them. Salvar writes the roots back, then walks config.Token to build a folder tree
 * per carrier. With one token the folders sit directly under each root; with several, each carrier
 * gets its own subfolder, and earlier folders are moved there when their recorded leaf names
 * match. The paths are stored on each token and the config is saved again.
 */
using Newtonsoft.Json;
using SmartClient.Entity;
using SmartClient.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace SmartClient
{
    public partial class folderControl : UserControl
    {
        readonly string env = "PROD";

        // CAMINHO PASTAS DINAMICO
        string pathRootConfig = AppDomain.CurrentDomain.BaseDirectory + "smart\\config.json";
        /// <summary>
        /// Field initializers run before the constructor body, so the config file is read as soon
        /// as the control is built; if smart\config.json is absent, File.ReadAllText throws and the
        /// control cannot be created.
        /// </summary>
        string configText = File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "smart\\config.json");

        public folderControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it writes into the text boxes created there;
            // called earlier, the box fields would still be null.
            atualizar_codes();
        }

        private void folderControl_Load(object sender, EventArgs e)
        {

        }

        private void btn_xml_Click(object sender, EventArgs e)
        {
            // The box takes the folder only when the dialog is accepted; on cancel it stays as it was.
            if (folderBrowser.ShowDialog() == DialogResult.OK)
                input_xml.Text = folderBrowser.SelectedPath;
        }

        /// <summary>
        /// Uses the same FolderBrowserDialog instance as the other two buttons, so its SelectedPath
        /// still holds whichever folder was picked last.
        /// </summary>
        private void btn_coleta_Click(object sender, EventArgs e)
        {
            if (folderBrowser.ShowDialog() == DialogResult.OK)
                input_coleta.Text = folderBrowser.SelectedPath;
        }

        private void btn_ncm_Click(object sender, EventArgs e)
        {
            if (folderBrowser.ShowDialog() == DialogResult.OK)
                input_ncm.Text = folderBrowser.SelectedPath;
        }

        private void atualizar_codes()
        {
            // Reads the file again rather than using the text cached at construction, so the boxes
            // show what is on disk at this moment.
            configText = File.ReadAllText(pathRootConfig);
            Config config = JsonConvert.DeserializeObject<Config>(configText);

            input_xml.Text = config.root;
            input_coleta.Text = config.root_coletas;
            input_ncm.Text = config.root_ncm;
        }
       
        private void button4_Click(object sender, EventArgs e)
        {
            // Reads the config fresh from disk so every other key, including the token list, is
            // kept as stored and only the three roots are replaced from the boxes.
            configText = File.ReadAllText(pathRootConfig);
            Config config = JsonConvert.DeserializeObject<Config>(configText);
            // tokens is the same list object as config.Token, so every path assigned to an item
            // below changes config itself and is written by the save after the loop.
            List<Token> tokens = config.Token;

            config.root = input_xml.Text;
            config.root_coletas = input_coleta.Text;
            config.root_ncm = input_ncm.Text;

            // The roots are saved before any folder work, so they persist even if creating or
            // moving folders then fails for some carrier.
            JsonHelper.SalvarConteudo(pathRootConfig, config, true);

            // Keeps configText in step with what was just written.
            configText = File.ReadAllText(pathRootConfig);
            // Each carrier whose folders could not be created or moved, with the error, for the message below.
            String erros = "";
            
            // With an empty token list the loop body never runs and only the three roots change.
            foreach(Token item in tokens)
            {
                // The layout depends on the total number of tokens, not on the item: with exactly
                // one carrier its folders go straight under each root; otherwise every carrier
                // gets a subfolder of its own.
                if (tokens.Count == 1)
                {
                    //setar pastas de averbacao

                    try
                    {
                        // Example: root C:\xml and segurado A give C:\xml\averbacao_Transp A, with
                        // C:\xml\Smart_Backup, C:\xml\Smart_Erros and the other fixed names beside
                        // it.
                        String pastaAverbacao = config.root + "\\" + "averbacao_Transp " + item.segurado;
                        String pastaSBackup = config.root + "\\" + "Smart_Backup";
                        String pastaSErro = config.root + "\\" + "Smart_Erros";
                        String pastaSLog = config.root + "\\" + "Smart_Logs";
                        String pastaSLApiAverb = config.root + "\\" + "SL_API_Averbados";
                        String pastaSLApiErro = config.root + "\\" + "SL_API_Erros";

                        item.rootTransp = config.root;
                        item.Smart_Averba = pastaAverbacao;
                        item.Smart_Backup = pastaSBackup;
                        item.Smart_Erros = pastaSErro;
                        item.Smart_Logs = pastaSLog;
                        item.SL_API_Averbados = pastaSLApiAverb;
                        item.SL_API_Erros = pastaSLApiErro;

                        // CreateDirectory makes every missing level of the root and returns the
                        // existing folder when it is already there, so pressing Salvar again only
                        // adds what is missing. An empty root box makes it throw, and the catch
                        // below records the error.
                        DirectoryInfo di = Directory.CreateDirectory(config.root);
                        di.CreateSubdirectory("averbacao_Transp " + item.segurado);
                        di.CreateSubdirectory("Smart_Backup");
                        di.CreateSubdirectory("Smart_Erros");
                        di.CreateSubdirectory("Smart_Logs");
                        di.CreateSubdirectory("SL_API_Averbados");
                        di.CreateSubdirectory("SL_API_Erros");

                        //coletas
                        String pastaAverbacaoCol = config.root_coletas + "\\" + "coletas_Transp " + item.segurado;
                        String pastaSBackupCol = config.root_coletas + "\\" + "Smart_Coletas_Backup";
                        String pastaSErroCol = config.root_coletas + "\\" + "Smart_Coletas_Erros";
                        String pastaSLogCol = config.root_coletas + "\\" + "Smart_Coletas_Logs";

                        item.rootColetasTransp = config.root_coletas;
                        item.Smart_Coletas = pastaAverbacaoCol;
                        item.Smart_Coletas_Backup = pastaSBackupCol;
                        item.Smart_Coletas_Erros = pastaSErroCol;
                        item.Smart_Coletas_Logs = pastaSLogCol;

                        DirectoryInfo diColetas = Directory.CreateDirectory(config.root_coletas);
                        diColetas.CreateSubdirectory("coletas_Transp " + item.segurado);
                        diColetas.CreateSubdirectory("Smart_Coletas_Backup");
                        diColetas.CreateSubdirectory("Smart_Coletas_Erros");
                        diColetas.CreateSubdirectory("Smart_Coletas_Logs");

                        //ncm
                        String pastaAverbacaoNcm = config.root_ncm + "\\" + "NCM_Transp " + item.segurado;
                        String pastaSBackupNcm = config.root_ncm + "\\" + "Smart_Ncm_Backup";
                        String pastaSErroNcm = config.root_ncm + "\\" + "Smart_Ncm_Erros";
                        String pastaSLogNcm = config.root_ncm + "\\" + "Smart_Ncm_Logs";

                        item.rootNcmTransp = config.root_ncm;
                        item.Smart_Ncm = pastaAverbacaoNcm;
                        item.Smart_Ncm_Backup = pastaSBackupNcm;
                        item.Smart_Ncm_Erros = pastaSErroNcm;
                        item.Smart_Ncm_Logs = pastaSLogNcm;

                        DirectoryInfo diNcm = Directory.CreateDirectory(config.root_ncm);
                        diNcm.CreateSubdirectory("NCM_Transp " + item.segurado);
                        diNcm.CreateSubdirectory("Smart_Ncm_Backup");
                        diNcm.CreateSubdirectory("Smart_Ncm_Erros");
                        diNcm.CreateSubdirectory("Smart_Ncm_Logs");


                        // Skips the multi-carrier code below; in the single layout nothing is ever
                        // moved, folders are only created.
                        continue;
                    }
                    catch (Exception ex)
                    {
                        // A failure here leaves the item's paths only partly updated. Whatever was
                        // assigned before the exception is still saved, and the error is reported.
                        erros += item.segurado + ": " + ex.Message + "\n";
                        continue;
                    }


                }

                // Multi-carrier layout: each carrier gets Transp, Coletas and NCM folders named
                // after segurado under the three roots, each holding the same subfolders as the
                // single layout.
                try
                {
                    DirectoryInfo di1 = Directory.CreateDirectory(config.root);
                    di1.CreateSubdirectory("Transp " + item.segurado);

                    //setar pastas de averbacao
                    //pasta de destino
                    String pastaAverbacao = config.root + "\\" + "Transp " + item.segurado +"\\"+ "averbacao_Transp " + item.segurado;
                    String pastaSBackup = config.root + "\\" + "Transp " + item.segurado + "\\" + "Smart_Backup";
                    String pastaSErro = config.root + "\\" + "Transp " + item.segurado + "\\" + "Smart_Erros";
                    String pastaSLog = config.root + "\\" + "Transp " + item.segurado + "\\" + "Smart_Logs";
                    String pastaSLApiAverb = config.root + "\\" + "Transp " + item.segurado + "\\" + "SL_API_Averbados";
                    String pastaSLApiErro = config.root + "\\" + "Transp " + item.segurado + "\\" + "SL_API_Erros";

                    //origem
                    String[] pastaRelativaC = pastaAverbacao.Split('\\');
                    // The leaf is the last segment after splitting on backslashes. Example: for
                    // root C:\xml and segurado A the new path is C:\xml\Transp A\averbacao_Transp
                    // A and its leaf is averbacao_Transp A.
                    var caminhoRelativo = pastaRelativaC[pastaRelativaC.Length - 1];

                    String pastaDinamicaArray= "";

                    // A carrier with no recorded path keeps pastaDinamicaArray empty; the new leaf
                    // always has text, so the test below fails and its folders are only created.
                    if(item.Smart_Averba != null)
                    {
                        String[] pastaRelativaDinamica = item.Smart_Averba.Split('\\');
                        pastaDinamicaArray = pastaRelativaDinamica[pastaRelativaDinamica.Length - 1];
                    }


                    // Example: a carrier saved under the single layout has C:\xml\averbacao_Transp
                    // A. After a second token is added the leaf still matches but the full path
                    // differs, so its six folders are moved into C:\xml\Transp A. A recorded path
                    // equal to the new one fails the second test and stays put.
                    if (caminhoRelativo == pastaDinamicaArray && item.Smart_Averba != pastaAverbacao)
                    {
                        // The carrier folder was created just above, so this check passes here and
                        // the moves run.
                        if (Directory.Exists(config.root + "\\" + "Transp " + item.segurado))
                        {
                            // Folders already at their new path are not moved. Directory.Move
                            // throws if the source is missing or the destination already exists.
                            // The catch below then skips the rest of this carrier. Its stored
                            // paths, including the coletas and NCM ones, keep their previous values.
                            Directory.Move(item.Smart_Averba, pastaAverbacao);
                            Directory.Move(item.Smart_Backup, pastaSBackup);
                            Directory.Move(item.Smart_Erros, pastaSErro);
                            Directory.Move(item.Smart_Logs, pastaSLog);
                            Directory.Move(item.SL_API_Averbados, pastaSLApiAverb);
                            Directory.Move(item.SL_API_Erros, pastaSLApiErro);
                        }
                    }
                        // These assignments run whether or not a move happened, so once this point
                        // is reached the stored paths follow the new layout.
                        item.rootTransp = config.root + "\\" + "Transp " + item.segurado;
                        item.Smart_Averba = pastaAverbacao;
                        item.Smart_Backup = pastaSBackup;
                        item.Smart_Erros = pastaSErro;
                        item.Smart_Logs = pastaSLog;
                        item.SL_API_Averbados = pastaSLApiAverb;
                        item.SL_API_Erros = pastaSLApiErro;
                    

                    // Creation comes after the moves so that the move destinations do not exist
                    // yet when Directory.Move runs; afterwards CreateDirectory leaves the moved
                    // folders as they are and adds any that are missing.
                    DirectoryInfo di = Directory.CreateDirectory(item.rootTransp);
                    di.CreateSubdirectory("averbacao_Transp " + item.segurado);
                    di.CreateSubdirectory("Smart_Backup");
                    di.CreateSubdirectory("Smart_Erros");
                    di.CreateSubdirectory("Smart_Logs");
                    di.CreateSubdirectory("SL_API_Averbados");
                    di.CreateSubdirectory("SL_API_Erros");

                    /// COLETAS
                    DirectoryInfo di1Coleta = Directory.CreateDirectory(config.root_coletas);
                    // Example: root D:\col and segurado A give D:\col\Coletas A, holding
                    // coletas_Transp A and the three Smart_Coletas folders.
                    di1Coleta.CreateSubdirectory("Coletas " + item.segurado);

                    //setar pastas de averbacao
                    //pasta de destino = coletas
                    String pastaAverbacaoCol = config.root_coletas + "\\" + "Coletas " + item.segurado + "\\" + "coletas_Transp " + item.segurado;
                    String pastaSBackupCol = config.root_coletas + "\\" + "Coletas " + item.segurado + "\\" + "Smart_Coletas_Backup";
                    String pastaSErroCol = config.root_coletas + "\\" + "Coletas " + item.segurado + "\\" + "Smart_Coletas_Erros";
                    String pastaSLogCol = config.root_coletas + "\\" + "Coletas " + item.segurado + "\\" + "Smart_Coletas_Logs";

                    //origem
                    String[] pastaRelativaColeta = pastaAverbacaoCol.Split('\\');
                    var caminhoRelativoColeta = pastaRelativaColeta[pastaRelativaColeta.Length - 1];

                    String pastaDinamicaArrayColeta = "";

                    if (item.Smart_Coletas != null)
                    {
                        String[] pastaRelativaDinamicaColeta = item.Smart_Coletas.Split('\\');
                        pastaDinamicaArrayColeta = pastaRelativaDinamicaColeta[pastaRelativaDinamicaColeta.Length - 1];
                    }

                    // Same rule as for the XML folders: move only when the recorded leaf equals
                    // "coletas_Transp " plus the carrier name and the recorded path is not the new one.
                    if (caminhoRelativoColeta == pastaDinamicaArrayColeta && item.Smart_Coletas != pastaAverbacaoCol)
                    {
                        if (Directory.Exists(config.root_coletas + "\\" + "Coletas " + item.segurado))
                        {
                            Directory.Move(item.Smart_Coletas, pastaAverbacaoCol);
                            Directory.Move(item.Smart_Coletas_Backup, pastaSBackupCol);
                            Directory.Move(item.Smart_Coletas_Erros, pastaSErroCol);
                            Directory.Move(item.Smart_Coletas_Logs, pastaSLogCol);
                        }
                    }

                    item.rootColetasTransp = config.root_coletas + "\\" + "Coletas " + item.segurado;
                    item.Smart_Coletas = pastaAverbacaoCol;
                    item.Smart_Coletas_Backup = pastaSBackupCol;
                    item.Smart_Coletas_Erros = pastaSErroCol;
                    item.Smart_Coletas_Logs = pastaSLogCol;


                    // Created after the moves for the same reason as the XML folders: a
                    // Directory.Move destination must not already exist.
                    DirectoryInfo diColeta = Directory.CreateDirectory(item.rootColetasTransp);
                    diColeta.CreateSubdirectory("coletas_Transp " + item.segurado);
                    diColeta.CreateSubdirectory("Smart_Coletas_Backup");
                    diColeta.CreateSubdirectory("Smart_Coletas_Erros");
                    diColeta.CreateSubdirectory("Smart_Coletas_Logs");

                    /// NCM
                    DirectoryInfo di1Ncm = Directory.CreateDirectory(config.root_ncm);
                    // An exception from here on leaves this carrier's XML and coletas paths
                    // already updated on the token while its NCM paths keep their old values; the
                    // save after the loop writes that mixed state.
                    di1Ncm.CreateSubdirectory("NCM " + item.segurado);

                    //pasta de destino = NCM
                    String pastaAverbacaoNcm = config.root_ncm + "\\" + "NCM " + item.segurado + "\\" + "NCM_Transp " + item.segurado;
                    String pastaSBackupNcm = config.root_ncm + "\\" + "NCM " + item.segurado + "\\" + "Smart_Ncm_Backup";
                    String pastaSErroNcm = config.root_ncm + "\\" + "NCM " + item.segurado + "\\" + "Smart_Ncm_Erros";
                    String pastaSLogNcm = config.root_ncm + "\\" + "NCM " + item.segurado + "\\" + "Smart_Ncm_Logs";

                    //origem
                    String[] pastaRelativaNcm = pastaAverbacaoNcm.Split('\\');
                    var caminhoRelativoNcm = pastaRelativaNcm[pastaRelativaNcm.Length - 1];

                    String pastaDinamicaArrayNcm = "";

                    if (item.Smart_Ncm != null)
                    {
                        String[] pastaRelativaDinamicaNcm = item.Smart_Ncm.Split('\\');
                        pastaDinamicaArrayNcm = pastaRelativaDinamicaNcm[pastaRelativaDinamicaNcm.Length - 1];
                    }

                    // Same move rule for NCM, keyed on the leaf "NCM_Transp " plus the carrier
                    // name, and skipped when the recorded path is already the new one.
                    if (caminhoRelativoNcm == pastaDinamicaArrayNcm && item.Smart_Ncm != pastaAverbacaoNcm)
                    {
                        if (Directory.Exists(config.root_ncm + "\\" + "NCM " + item.segurado))
                        {
                            Directory.Move(item.Smart_Ncm, pastaAverbacaoNcm);
                            Directory.Move(item.Smart_Ncm_Backup, pastaSBackupNcm);
                            Directory.Move(item.Smart_Ncm_Erros, pastaSErroNcm);
                            Directory.Move(item.Smart_Ncm_Logs, pastaSLogNcm);
                        }
                    }

                    item.rootNcmTransp = config.root_ncm + "\\" + "NCM " + item.segurado;
                    item.Smart_Ncm = pastaAverbacaoNcm;
                    item.Smart_Ncm_Backup = pastaSBackupNcm;
                    item.Smart_Ncm_Erros = pastaSErroNcm;
                    item.Smart_Ncm_Logs = pastaSLogNcm;

                    // Same creation step as for the other two roots, run last for each carrier.
                    DirectoryInfo diNcm = Directory.CreateDirectory(item.rootNcmTransp);
                    diNcm.CreateSubdirectory("NCM_Transp " + item.segurado);
                    diNcm.CreateSubdirectory("Smart_Ncm_Backup");
                    diNcm.CreateSubdirectory("Smart_Ncm_Erros");
                    diNcm.CreateSubdirectory("Smart_Ncm_Logs");
                }
                catch (Exception ex)
                {
                    // An error for one carrier does not stop the others. Carriers processed later
                    // are still handled, the config is saved after the loop and the error is reported.
                    erros += item.segurado + ": " + ex.Message + "\n";
                    continue;
                }
            }

            // This second save writes the per-carrier paths set on the tokens, including those of
            // carriers whose folder work failed partway.
            JsonHelper.SalvarConteudo(pathRootConfig, config, true);
            configText = File.ReadAllText(pathRootConfig);

            // Success is shown only when no carrier failed; otherwise the errors are listed.
            if (erros != "")
                MessageBox.Show("Erro ao criar ou mover as pastas:\n" + erros, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show("Configurações salva com sucesso.", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }
    }
}
