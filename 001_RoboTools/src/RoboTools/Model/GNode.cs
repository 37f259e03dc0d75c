/*
 * Holds one panel node's place within its panel, its position in the current plane, and a set of
 * moment, force and other result values for a property grid to show. Each result value sits in a
 * private field behind a public property whose getter and setter pass it through unchanged. The
 * grid reads the attributes on those properties to label and group them.
 */
using System.ComponentModel;
using System.Windows;

namespace RoboTools.Model {
    /// <summary>
    /// Node of a structural panel with its position in the current plane and result values shown in
    /// a property grid. Only public properties appear in the grid, so the plain fields below are
    /// never listed there.
    /// </summary>
    public class GNode : GConstructionNode {
    
    /// <summary>
    /// Panel number and index are plain fields, so nothing links them or checks their range, and
    /// both stay zero until a caller sets them.
    /// </summary>
    public int PanelNumber;
    public int PanelIndex;

    // coordinates in current plane
    public double WspEkX;
    public double WspEkY;
    /// <summary>
    /// WspEk is stored apart from WspEkX and WspEkY, so setting one leaves the others unchanged; a
    /// caller that moves the node must write both forms to keep them matching.
    /// </summary>
    public Point WspEk;

    /// <summary>
    /// Backing fields for the properties below; each starts at zero, so a node whose results were
    /// never assigned shows zeros in the grid rather than empty cells.
    /// </summary>
    private double _mxx;
    private double _myy;
    private double _mxy;
    private double _mkxx;
    private double _mkyy;
    private double _mkxy;
    private double _kdmxx;
    private double _kdmyy;
    private double _kgmxx;
    private double _kgmyy;
    private double _txx;
    private double _tyy;
    private double _tkxx;
    private double _tkyy;
    private double _sxx;
    private double _syy;
    private double _sxy;
    private double _skxx;
    private double _skyy;
    private double _skxy;

    private double _kdsxx;
    private double _kdsyy;
    private double _kdsxy;
    private double _kgsxx;
    private double _kgsyy;
    private double _kgsxy;

    private double _ux;
    private double _uy;
    private double _wnorm;
    private double _uz;

    /// <summary>
    /// Only the first three moments carry DisplayName and Description, so the grid shows readable
    /// labels and a help line for them, while the later properties appear under their bare property
    /// names.
    /// </summary>
    [DisplayName("bending moment mxx")]
    [Description("This property show value of node bending moment mxx")]
    [CategoryAttribute("Node forces")]
    public double mxx {
        // Setters store any double as given, including NaN, infinity or negative values; no
        // property checks its input or recomputes another property.
        get { return _mxx; }
        set { _mxx = value; }
    }

    [DisplayName("bending moment myy")]
    [Description("This property show value of node bending moment myy")]
    [CategoryAttribute("Node forces")]
    public double myy {
        get { return _myy; }
        set { _myy = value; }
    }

    [DisplayName("moment mxy")]
    [Description("This property show value of node moment mxy")]
    [CategoryAttribute("Node forces")]
    public double mxy {
        get { return _mxy; }
        set { _mxy = value; }
    }



    /// <summary>
    /// Every property from here through wnorm shares the Node forces category, so the grid groups
    /// them under one heading with the three moments above.
    /// </summary>
    [CategoryAttribute("Node forces")]
    public double mkxx {
        get { return _mkxx; }
        set { _mkxx = value; }
    }
    [CategoryAttribute("Node forces")]
    public double mkyy {
        get { return _mkyy; }
        set { _mkyy = value; }
    }
    [CategoryAttribute("Node forces")]
    public double mkxy {
        get { return _mkxy; }
        set { _mkxy = value; }
    }
    [CategoryAttribute("Node forces")]
    public double kdmxx {
        get { return _kdmxx; }
        set { _kdmxx = value; }
    }
    [CategoryAttribute("Node forces")]
    public double kdmyy {
        get { return _kdmyy; }
        set { _kdmyy = value; }
    }
    [CategoryAttribute("Node forces")]
    public double kgmxx {
        get { return _kgmxx; }
        set { _kgmxx = value; }
    }
    [CategoryAttribute("Node forces")]
    public double kgmyy {
        get { return _kgmyy; }
        set { _kgmyy = value; }
    }
    [CategoryAttribute("Node forces")]
    public double txx {
        get { return _txx; }
        set { _txx = value; }
    }
    [CategoryAttribute("Node forces")]
    public double tyy {
        get { return _tyy; }
        set { _tyy = value; }
    }
    [CategoryAttribute("Node forces")]
    public double tkxx {
        get { return _tkxx; }
        set { _tkxx = value; }
    }
    [CategoryAttribute("Node forces")]
    public double tkyy {
        get { return _tkyy; }
        set { _tkyy = value; }
    }
    [CategoryAttribute("Node forces")]
    public double sxx {
        get { return _sxx; }
        set { _sxx = value; }
    }
    [CategoryAttribute("Node forces")]
    public double syy {
        get { return _syy; }
        set { _syy = value; }
    }
    [CategoryAttribute("Node forces")]
    public double sxy {
        get { return _sxy; }
        set { _sxy = value; }
    }
    [CategoryAttribute("Node forces")]
    public double skxx {
        get { return _skxx; }
        set { _skxx = value; }
    }
    [CategoryAttribute("Node forces")]
    public double skyy {
        get { return _skyy; }
        set { _skyy = value; }
    }
    [CategoryAttribute("Node forces")]
    public double skxy {
        get { return _skxy; }
        set { _skxy = value; }
    }
    [CategoryAttribute("Node forces")]
    public double kdsxx {
        get { return _kdsxx; }
        set { _kdsxx = value; }
    }
    [CategoryAttribute("Node forces")]
    public double kdsyy {
        get { return _kdsyy; }
        set { _kdsyy = value; }
    }
    [CategoryAttribute("Node forces")]
    public double kdsxy {
        get { return _kdsxy; }
        set { _kdsxy = value; }
    }
    [CategoryAttribute("Node forces")]
    public double kgsxx {
        get { return _kgsxx; }
        set { _kgsxx = value; }
    }
    [CategoryAttribute("Node forces")]
    public double kgsyy {
        get { return _kgsyy; }
        set { _kgsyy = value; }
    }
    [CategoryAttribute("Node forces")]
    public double kgsxy {
        get { return _kgsxy; }
        set { _kgsxy = value; }
    }
    [CategoryAttribute("Node forces")]
    public double ux {
        get { return _ux; }
        set { _ux = value; }
    }
    [CategoryAttribute("Node forces")]
    public double uy {
        get { return _uy; }
        set { _uy = value; }
    }

    [CategoryAttribute("Node forces")]
    public double wnorm {
        get { return _wnorm; }
        set { _wnorm = value; }
    }

    /// <summary>
    /// uz has no Category attribute, so a property grid files it under its default group rather
    /// than under Node forces with ux and uy.
    /// </summary>
    public double uz {
        get { return _uz; }
        set { _uz = value; }
    }

}
}
