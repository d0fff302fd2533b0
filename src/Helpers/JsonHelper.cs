using Newtonsoft.Json;
using System.IO;

namespace SmartClient.Helpers
{
    class JsonHelper
    {
        /// <summary>
        /// Método responsável por retornar o conteúdo do arquivo Credentials.json
        /// </summary>
        public static dynamic ObterConteudo(string caminhoArquivo)
        {
            // Returns a JObject or JArray tree, not a Config, so members resolve at run time and a
            // misspelled key surfaces only when used.
            return JsonConvert.DeserializeObject(File.ReadAllText(caminhoArquivo));
        }
        /// <summary>
        /// Método responsável por salvar as Configurações do cliente no arquivo Credentials.json
        /// </summary>
        public static void SalvarConteudo(string caminhoArquivo, object conteudo, bool identar)
        {
            // Indentation only changes layout; both forms read back to the same content.
            Formatting f = (identar ? Formatting.Indented : Formatting.None);
            string json = JsonConvert.SerializeObject(conteudo, f);
            // Overwrites the whole file; a failure midway can leave it truncated.
            File.WriteAllText(caminhoArquivo, json);
        }
    }
}
