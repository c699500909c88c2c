// Stand-in for System.Windows.Forms.DataVisualization.Charting (a renderer): Mono's copy is incomplete.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum GradientStyle { None, TopBottom }
    public enum SeriesChartType { Column, Pie }
    public enum BorderSkinStyle { None, Emboss }

    public class Chart : Control
    {
        public Chart() { throw new NotImplementedException("Issue 5: gráficas"); }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BackSecondaryColor { get; set; }
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Series> Series { get; } = new List<Series>();
        public List<string> Legends { get; } = new List<string>();
        public BorderSkin BorderSkin { get; } = new BorderSkin();
    }

    public class BorderSkin { public BorderSkinStyle SkinStyle; public Color BorderColor; public int BorderWidth; }
    public class Area3DStyle { public bool Enable3D; public int Inclination; }
    public class Grid { public int LineWidth; }
    public class Axis { public string Title; public StringAlignment TitleAlignment; public Font TitleFont; public Grid MajorGrid = new Grid(); }

    public class ChartArea
    {
        public ChartArea(string nombre) { }
        public Area3DStyle Area3DStyle = new Area3DStyle();
        public Axis AxisX = new Axis(), AxisY = new Axis();
    }

    public class DataPoint { public string AxisLabel, Label; public double Valor; }

    public class DataPointCollection : List<DataPoint>
    {
        public DataPoint Add(params double[] y) { DataPoint p = new DataPoint { Valor = y[0] }; Add(p); return p; }
    }

    public class Series
    {
        public DataPointCollection Points = new DataPointCollection();
        public SeriesChartType ChartType;
        public string LegendText;
        public string this[string nombre] { get { return null; } set { } }
    }
}
