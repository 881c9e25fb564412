/*
 * After each input token, emits the related words the engine returns for it, each at the same
 * position with type SYNONYM. Pending words wait on a stack between calls. Restoring the captured
 * state of the original token gives each emitted word that token's offsets and other attributes
 * before its text, type and position increment are overwritten.
 */
using System;
using System.Collections.Generic;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.TokenAttributes;

namespace ELDETEC.Quareo.Analyzers
{
    public class SynonymFilter : TokenFilter
    {
        private readonly ISynonymEngine engine;
        /// <summary>
        /// Words are popped in reverse of the engine's order: a list [a, b] comes out as b, then a.
        /// </summary>
        private readonly Stack<string> synonymStack = new Stack<string>();
        private readonly ICharTermAttribute termAtt;
        private readonly IPositionIncrementAttribute posIncrAtt;
        private readonly ITypeAttribute typeAtt;
        private State current;

        public SynonymFilter(TokenStream input, ISynonymEngine engine)
            : base(input)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }

            this.engine = engine;
            termAtt = AddAttribute<ICharTermAttribute>();
            posIncrAtt = AddAttribute<IPositionIncrementAttribute>();
            typeAtt = AddAttribute<ITypeAttribute>();
        }

        private void AddAliasesToStack(string word)
        {
            IList<string> synonyms = engine.GetSynonyms(word);

            if (synonyms == null)
            {
                return;
            }

            foreach (string synonym in synonyms)
            {
                synonymStack.Push(synonym);
            }
        }

        #region TokenStream Members

        public sealed override bool IncrementToken()
        {
            // The stack is emptied before the next input token is read, so each group follows its
            // original token directly.
            if (synonymStack.Count > 0)
            {
                RestoreState(current);
                termAtt.SetEmpty().Append(synonymStack.Pop());
                typeAtt.Type = "SYNONYM";
                posIncrAtt.PositionIncrement = 0;
                return true;
            }

            if (!m_input.IncrementToken())
            {
                return false;
            }

            AddAliasesToStack(termAtt.ToString());
            current = CaptureState();

            return true;
        }

        #endregion
    }
}
