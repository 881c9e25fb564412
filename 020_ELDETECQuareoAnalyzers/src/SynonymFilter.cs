using System;
using System.Collections.Generic;
using Lucene.Net.Analysis;

namespace ELDETEC.Quareo.Analyzers
{
    /// <summary>
    /// Emits each input token and then the other forms the engine returns for it, all stacked at
    /// the token's position.
    /// </summary>
    public class SynonymFilter : TokenFilter
    {
        private readonly ISynonymEngine engine;
        /// <summary>
        /// Holds the forms still to be emitted for the last input token; it must be empty before
        /// the next input token is read.
        /// </summary>
        private readonly Stack<Token> synonymStack = new Stack<Token>();

        public SynonymFilter(TokenStream input, ISynonymEngine engine)
            : base(input)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }

            this.input = input;
            this.engine = engine;
        }

        /// <summary>
        /// Each form gets the original token's character offsets, so highlighting marks the source
        /// word, and the type "SYNONYM".
        /// </summary>
        private void AddAliasesToStack(Token token)
        {
            IList<string> synonyms = engine.GetSynonyms(token.TermText());

            if (synonyms == null)
            {
                return;
            }

            foreach (string synonym in synonyms)
            {
                var synToken = new Token(synonym, token.StartOffset(), token.EndOffset(), "SYNONYM");
                // A position increment of zero puts the form at the same position as the original,
                // so phrase queries still match through either form.
                synToken.SetPositionIncrement(0);
                // Because a stack is used, the forms come out in the reverse of the order the
                // engine returned them.
                synonymStack.Push(synToken);
            }
        }

        #region TokenStream Members

        public override Token Next()
        {
            // Pending forms are drained before the input advances, so every form directly follows
            // its own word.
            if (synonymStack.Count > 0)
            {
                return synonymStack.Pop();
            }

            // The original token is returned before its forms, so the first token at each position
            // keeps a non-zero increment.
            Token token = input.Next();

            if (token == null)
            {
                return null;
            }

            AddAliasesToStack(token);

            return token;
        }

        #endregion
    }
}
