/*
 * Holds one dictionary definition for data binding, with both raw values and derived display text.
 * Index, Definition, Examples, Synonyms and SpeechPart are stored through SetProperty, which
 * raises change notifications. TextBoxName, DefinitionWithIndex and ExamplesText are rebuilt on
 * every read, while SynonymsText is built once each time Synonyms is set. Setting Examples or
 * Synonyms also announces its text counterpart, but setting Index or Definition does not announce
 * the properties derived from them.
 */
using Prism.Mvvm;
using System.Collections.Generic;
using System.Text;

namespace Dictionary_Presentation_Layer
{
    public class DefinitionViewModel : BindableBase
    {
        private int index;
        private string definition;
        private List<string> examples;
        private List<string> synonyms;
        private string synonymsText;
        private string speechPart;

        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                SetProperty(ref index, value);
            }
        }

        public string TextBoxName
        {
            get
            {
                // Index 3 gives "txtWordDefinition3".
                return $"txtWordDefinition{Index}";
            }
        }

        public string Definition
        {
            get
            {
                return definition;
            }
            set
            {
                SetProperty(ref definition, value);
            }
        }

        public string DefinitionWithIndex
        {
            get
            {
                // Capitalizes the first character and adds a full stop, so Index 2 with "a small
                // bird" gives "2. A small bird.". Definition needs at least one character for the
                // [0] read.
                return $"{Index}. {Definition[0].ToString().ToUpper()}{Definition.Substring(1)}.";
            }
        }

        public List<string> Examples
        {
            get
            {
                return examples;
            }
            set 
            { 
               SetProperty(ref examples, value);
               // ExamplesText has no backing field, so bindings only re-read it when this
               // notification is raised.
               OnPropertyChanged("ExamplesText");
            }
        }

        public string ExamplesText
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                Examples.ForEach(e =>
                {
                    sb.AppendLine(e);
                });
                // AppendLine ends every example with a newline, and the trailing CR/LF is trimmed
                // so the last line is not blank: ["a", "b"] gives "a" and "b" on two lines, and an
                // empty list gives "".
                return sb.ToString().TrimEnd(new char[] { '\r', '\n' });
            }
        }

        public List<string> Synonyms
        {
            get
            {
                return synonyms;
            }

            set
            {
                SetProperty(ref synonyms, value);
                // The cached text is rebuilt here because SynonymsText has no setter of its own.
                synonymsText = BuildSynonymsText(Synonyms);
                OnPropertyChanged("SynonymsText");
            }
        }

        public string SynonymsText
        {
            get
            {
                return synonymsText;
            }
        }

        public string SpeechPart
        {
            get
            {
                return speechPart;
            }

            set
            {
                SetProperty(ref speechPart, value);
            }
        }

        private string BuildSynonymsText(List<string> synonyms)
        {
            StringBuilder sb = new StringBuilder();
            if (synonyms.Count > 0)
            {
                sb.Append("synonyms: ");
                synonyms.ForEach(s =>
                {
                    sb.Append($"{s}, ");
                });
            }
            // ["big", "large"] builds "synonyms: big, large, ", then trimming the space and the
            // comma gives "synonyms: big, large". An empty list gives "".
            return sb.ToString().TrimEnd().TrimEnd(new char[] { ',' });
        }
    }
}
