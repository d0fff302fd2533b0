/*
 * Holds one token entry as public, settable strings with no validation, so any field may be null;
 * Config keeps a list of these.
 */
namespace SmartClient.Entity
{
    class Token
    {
        public string token { get; set; }
        public string cnpj { get; set; }
        public string segurado { get; set; }
        public string n_smartbox { get; set; }
        public string email { get; set; }
        /// <summary>
        /// Starts the first of three field groups, each led by a root string followed by Smart_
        /// fields; this group also ends with two SL_API fields.
        /// </summary>
        public string rootTransp { get; set; }
        public string Smart_Averba { get; set; }
        public string Smart_Backup { get; set; }
        public string Smart_Erros { get; set; }
        public string Smart_Logs { get; set; }
        public string SL_API_Averbados { get; set; }
        public string SL_API_Erros { get; set; }
        /// <summary>
        /// Starts the second group, for coletas.
        /// </summary>
        public string rootColetasTransp { get; set; }
        public string Smart_Coletas { get; set; }
        public string Smart_Coletas_Backup { get; set; }
        public string Smart_Coletas_Erros { get; set; }
        public string Smart_Coletas_Logs { get; set; }
        /// <summary>
        /// Starts the third group, for ncm.
        /// </summary>
        public string rootNcmTransp { get; set; }
        public string Smart_Ncm { get; set; }
        public string Smart_Ncm_Backup { get; set; }
        public string Smart_Ncm_Erros { get; set; }
        public string Smart_Ncm_Logs { get; set; }
    }
}
