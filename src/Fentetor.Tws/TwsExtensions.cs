using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Fentetor.Tws.Entities;
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws
{
    /// <summary>
    /// Méthodes d'extension de la bibliothèque TWS.
    /// </summary>
    public static class TwsExtensions
    {
        /// <summary>
        /// Indique si le type d'échelle désigne un modèle à base PC.
        /// </summary>
        /// <param name="scaleType">Type d'échelle.</param>
        /// <returns><c>vrai</c> pour <see cref="ScaleType.Sm500"/>, <see cref="ScaleType.Sm5500"/> et <see cref="ScaleType.Sm5600"/>.</returns>
        public static bool IsPCScale(this ScaleType scaleType)
        {
            return scaleType == ScaleType.Sm500 || scaleType == ScaleType.Sm5500 || scaleType == ScaleType.Sm5600;
        }

        /// <summary>
        /// Vérifie que les ordres des éléments sont strictement croissants.
        /// </summary>
        /// <typeparam name="T">Type des éléments.</typeparam>
        /// <param name="items">Éléments ordonnés.</param>
        /// <exception cref="InvalidOperationException">Un ordre n'est pas strictement supérieur au précédent.</exception>
        public static void VerifyOrders<T>(this IEnumerable<T> items) where T : IOrderable
        {
            T previous = default;
            // A flag rather than comparing against default, since a default T may be null or have
            // a valid Order; empty and single-item sequences always pass.
            var first = true;
            foreach (var item in items)
            {
                // Equal orders fail too: 1, 2, 2 throws on the second 2.
                if (!first && item.Order <= previous.Order)
                {
                    throw new InvalidOperationException($"L'ordre de {item} ({item.Order}) devrait être supérieur à celui de {previous} ({previous.Order}).");
                }

                previous = item;
                first = false;
            }
        }

        /// <summary>
        /// Trie topologiquement les éléments en profondeur : chacun vient après ses dépendances, une seule fois.
        /// </summary>
        /// <typeparam name="T">Type des éléments.</typeparam>
        /// <param name="items">Éléments à trier.</param>
        /// <param name="getDependencies">Obtient les dépendances d'un élément ; celles absentes de <paramref name="items"/> sont ignorées.</param>
        /// <returns>Les éléments triés.</returns>
        /// <exception cref="InvalidOperationException">Les dépendances forment un cycle.</exception>
        public static IEnumerable<T> DepthFirstTopoSort<T>(this IEnumerable<T> items, Func<T, IEnumerable<T>> getDependencies)
        {
            // Duplicates in items collapse here and are emitted once; dependencies outside this
            // set are skipped.
            var source = new HashSet<T>(items);
            var sorted = new List<T>(source.Count);
            var visiting = new HashSet<T>();
            var visited = new HashSet<T>();

            void Visit(T item)
            {
                if (visited.Contains(item))
                {
                    return;
                }

                // An item still on the current path means a cycle: A needing B and B needing A
                // gives Visit(A), Visit(B), Visit(A), which throws.
                if (!visiting.Add(item))
                {
                    throw new InvalidOperationException($"Dépendance cyclique détectée sur {item}.");
                }

                // Recursion depth equals the longest dependency chain.
                foreach (var dependency in getDependencies(item).Where(source.Contains))
                {
                    Visit(dependency);
                }

                visiting.Remove(item);
                visited.Add(item);
                // Post-order: added only after all of its dependencies, so independent items keep
                // their input order.
                sorted.Add(item);
            }

            foreach (var item in items)
            {
                Visit(item);
            }

            return sorted;
        }

        /// <summary>
        /// Crée un texte multi-lignes au format TWS : chaque ligne est précédée de sa taille de police et terminée par un retour chariot.
        /// </summary>
        /// <param name="text">Texte, ses lignes séparées par des sauts de ligne.</param>
        /// <param name="fontSize">Taille de police de chaque ligne.</param>
        /// <param name="maxLength">Longueur maximum du texte créé ; les lignes qui dépassent sont coupées.</param>
        /// <returns>Le texte au format TWS.</returns>
        public static string CreateTwsMultiLineText(string text, int fontSize, int maxLength)
        {
            var builder = new StringBuilder();
            // Null text is treated as one empty line.
            foreach (var line in (text ?? string.Empty).Replace("\r\n", "\n").Split('\n'))
            {
                // Each line costs two extra characters, the font size and the carriage return; for
                // example, with maxLength 10 a first line "abcdefghij" keeps 8 characters, and the
                // next line finds room -2 and stops.
                var room = maxLength - builder.Length - 2;
                if (room < 0)
                {
                    break;
                }

                // The font size goes in as a single character code, not as digits; when room is 0
                // the line keeps only its font character and carriage return.
                builder.Append((char)fontSize).Append(line, 0, Math.Min(line.Length, room)).Append('\r');
            }

            return builder.ToString();
        }

        /// <summary>
        /// Attribue à l'entité la taille effective de son info.
        /// </summary>
        /// <param name="entity">Entité.</param>
        /// <param name="metadataManager">Gestionnaire détenant les métadonnées du type de l'entité.</param>
        public static void SetEffectiveRecordSize(this TwsEntity entity, TwsMetadataManager metadataManager)
        {
            // Overwrites RecordSize on the entity itself.
            entity.RecordSize = metadataManager.GetForType(entity.GetType()).GetEffectiveRecordSize(entity);
        }
    }
}
