using IBRenderLib;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace LanteVia.CustomConfiguration
{


    /* Fichier à sauvegarder/charger.
      * Liste des types de grille + le type validé présent dans le Export Probes.
      * Liste des niveaux d'altitude + niveau validé.
      */
}
