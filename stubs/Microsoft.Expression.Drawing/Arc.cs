// Stand-in for the Blend SDK's Microsoft.Expression.Drawing, which no registry here serves: it
// only lets the window's ed:Arc tag load, and draws nothing.
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/drawing", "Microsoft.Expression.Shapes")]

namespace Microsoft.Expression.Shapes
{
    public class Arc : Shape
    {
        protected override Geometry DefiningGeometry
        {
            get { return Geometry.Empty; }
        }
    }
}
