// Stand-in for System.Windows.Forms.DataVisualization.Charting (a renderer): Mono's copy is
// incomplete, and no package serves the real one. Only the members the program calls; it draws
// with plain GDI+ columns (SeriesChartType.Column) or slices (SeriesChartType.Pie), each with its
// label, the legend and the X axis title.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum GradientStyle { None, TopBottom }
    public enum SeriesChartType { Column, Pie }
    public enum BorderSkinStyle { None, Emboss }

    public class Chart : Control
    {
        static readonly Color[] m_colores = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.DarkCyan };

        public Chart()
        {
            DoubleBuffered = true;
        }

        public GradientStyle BackGradientStyle { get; set; }
        public Color BackSecondaryColor { get; set; }
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Series> Series { get; } = new List<Series>();
        public List<string> Legends { get; } = new List<string>();
        public BorderSkin BorderSkin { get; } = new BorderSkin();

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle todo = ClientRectangle;
            if (todo.Width < 10 || todo.Height < 10)
                return;
            using (Brush fondo = BackGradientStyle == GradientStyle.TopBottom ? (Brush)new LinearGradientBrush(todo, BackColor, BackSecondaryColor, 90f) : new SolidBrush(BackColor))
                g.FillRectangle(fondo, todo);
            if (BorderSkin.SkinStyle != BorderSkinStyle.None)
                using (Pen borde = new Pen(BorderSkin.BorderColor, Math.Max(1, BorderSkin.BorderWidth)))
                    g.DrawRectangle(borde, 0, 0, todo.Width - 1, todo.Height - 1);

            Axis ejex = ChartAreas.Count > 0 ? ChartAreas[0].AxisX : new Axis();
            Font letra = ejex.TitleFont ?? Font;
            SizeF titulo = g.MeasureString(ejex.Title ?? "", letra);
            Rectangle area = new Rectangle(20, 20, todo.Width - 240, todo.Height - 40 - (int)titulo.Height);
            g.DrawString(ejex.Title ?? "", letra, Brushes.Black, 20, area.Bottom + 10);

            // The legend: the series text for columns, one entry a slice for a pie.
            List<string> leyenda = new List<string>();
            foreach (Series s in Series)
            {
                if (s.ChartType == SeriesChartType.Pie)
                    leyenda.AddRange(s.Points.Select(p => (p.Label ?? "").Replace("\n", " ")));
                else
                    leyenda.Add(s.LegendText ?? "");
            }
            for (int i = 0; i < leyenda.Count; i++)
            {
                using (Brush b = new SolidBrush(m_colores[i % m_colores.Length]))
                    g.FillRectangle(b, area.Right + 20, 30 + i * 20, 12, 12);
                g.DrawString(leyenda[i], Font, Brushes.Black, area.Right + 36, 28 + i * 20);
            }

            foreach (Series s in Series)
            {
                if (s.ChartType == SeriesChartType.Pie)
                    DibujaPastel(g, s, area);
                else
                    DibujaColumnas(g, s, area);
            }
        }

        void DibujaColumnas(Graphics g, Series s, Rectangle area)
        {
            if (s.Points.Count == 0)
                return;
            double maximo = Math.Max(s.Points.Max(p => p.Valor), 0), minimo = Math.Min(s.Points.Min(p => p.Valor), 0);
            double rango = maximo - minimo == 0 ? 1 : maximo - minimo;
            Rectangle barras = new Rectangle(area.X, area.Y + 30, area.Width, area.Height - 60);
            int cero = barras.Bottom - (int)((0 - minimo) / rango * barras.Height);
            g.DrawLine(Pens.Gray, barras.Left, cero, barras.Right, cero);
            int ancho = barras.Width / s.Points.Count;
            for (int i = 0; i < s.Points.Count; i++)
            {
                DataPoint p = s.Points[i];
                int alto = (int)(Math.Abs(p.Valor) / rango * barras.Height);
                Rectangle barra = new Rectangle(barras.X + i * ancho + ancho / 6, p.Valor >= 0 ? cero - alto : cero, ancho * 2 / 3, alto);
                g.FillRectangle(Brushes.SteelBlue, barra);
                SizeF medida = g.MeasureString(p.Label ?? "", Font);
                g.DrawString(p.Label ?? "", Font, Brushes.Black, barra.X + (barra.Width - medida.Width) / 2, p.Valor >= 0 ? barra.Y - medida.Height : barra.Bottom);
            }
        }

        void DibujaPastel(Graphics g, Series s, Rectangle area)
        {
            double total = s.Points.Sum(p => p.Valor);
            if (total <= 0)
                return;
            int lado = Math.Min(area.Width, area.Height) - 20;
            Rectangle circulo = new Rectangle(area.X + (area.Width - lado) / 2, area.Y + (area.Height - lado) / 2, lado, lado);
            float inicio = -90;
            for (int i = 0; i < s.Points.Count; i++)
            {
                float barrido = (float)(s.Points[i].Valor / total * 360);
                using (Brush b = new SolidBrush(m_colores[i % m_colores.Length]))
                    g.FillPie(b, circulo, inicio, barrido);
                double medio = (inicio + barrido / 2) * Math.PI / 180;
                string texto = s.Points[i].Label ?? "";
                SizeF medida = g.MeasureString(texto, Font);
                g.DrawString(texto, Font, Brushes.Black, (float)(circulo.X + lado / 2 + Math.Cos(medio) * lado / 3 - medida.Width / 2), (float)(circulo.Y + lado / 2 + Math.Sin(medio) * lado / 3 - medida.Height / 2));
                inicio += barrido;
            }
        }
    }

    public class BorderSkin
    {
        public BorderSkinStyle SkinStyle { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
    }

    public class Area3DStyle
    {
        /// <summary>
        /// Enable3D and Inclination are only stored and never read when drawing, whereas the real
        /// chart draws a 3-D area when Enable3D is true.
        /// </summary>
        public bool Enable3D { get; set; }
        public int Inclination { get; set; }
    }

    public class Grid
    {
        public int LineWidth { get; set; }
    }

    public class Axis
    {
        public string Title { get; set; }
        public StringAlignment TitleAlignment { get; set; }
        public Font TitleFont { get; set; }
        public Grid MajorGrid { get; } = new Grid();
    }

    public class ChartArea
    {
        public ChartArea(string nombre)
        {
            Name = nombre;
        }

        public string Name { get; set; }
        public Area3DStyle Area3DStyle { get; } = new Area3DStyle();
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class DataPoint
    {
        public double Valor { get; set; }
        /// <summary>
        /// AxisLabel is stored but never drawn in this stub, unlike the real chart, which writes it
        /// under the point on the X axis.
        /// </summary>
        public string AxisLabel { get; set; }
        public string Label { get; set; }
    }

    public class DataPointCollection : List<DataPoint>
    {
        public DataPoint Add(params double[] y)
        {
            DataPoint p = new DataPoint { Valor = y[0] };
            Add(p);
            return p;
        }
    }

    public class Series
    {
        readonly Dictionary<string, string> m_propiedades = new Dictionary<string, string>();

        public DataPointCollection Points { get; } = new DataPointCollection();
        public SeriesChartType ChartType { get; set; }
        public string LegendText { get; set; }

        /// <summary>
        /// Values set through this indexer are only kept and nothing reads them when drawing,
        /// whereas the real Series applies such custom properties to its rendering.
        /// </summary>
        public string this[string nombre]
        {
            get { string v; return m_propiedades.TryGetValue(nombre, out v) ? v : null; }
            set { m_propiedades[nombre] = value; }
        }
    }
}
