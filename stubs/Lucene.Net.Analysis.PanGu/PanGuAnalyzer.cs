// Stand-in for PanGu's Chinese analyzer (Lucene.Net.Analysis.PanGu), which no registry serves.
// It hands on to the Chinese analyzer of the Lucene.Net.Analysis.SmartCn package.
using Lucene.Net.Analysis.Cn.Smart;
using Lucene.Net.Util;

namespace Lucene.Net.Analysis.PanGu
{
    public class PanGuAnalyzer : AnalyzerWrapper
    {
        private readonly Analyzer chinese = new SmartChineseAnalyzer(LuceneVersion.LUCENE_48);

        public PanGuAnalyzer() : base(GLOBAL_REUSE_STRATEGY)
        {
        }

        protected override Analyzer GetWrappedAnalyzer(string fieldName)
        {
            return chinese;
        }
    }
}
