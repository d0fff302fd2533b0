/*
 * Holds client settings: a list of Token entries, three root strings and one boolean flag.
 */
using System.Collections.Generic;

namespace SmartClient.Entity
{
    class Config
    {
        public List<Token> Token { get; set; }
        public string root { get; set; }
        public string root_coletas { get; set; }
        public string root_ncm { get; set; }
        public bool estrutura_smartbox_multi { get; set; }
    }
}
