/*
 * Describes which table cell to use for items of a given type. CellRegistration holds a default
 * CellDefinition plus extra definitions paired with discriminator functions, and RegisterCell
 * registers each definition's nib under its reuse identifier with a UITableView. CellDefinition
 * carries a nib, a reuse identifier, an optional height and an optional action applied to a cell.
 * CellRegistration<T> fixes the item type to T and lets discriminators take a T instead of an
 * object. Registration has to reach the table before cells are dequeued under these identifiers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Foundation;
using UIKit;

namespace Renbevio.IOS.Controls
{
    public class CellRegistration
    {
        /// <summary>
        /// Wraps the nib in a CellDefinition and hands it to the main constructor, so a null nib
        /// throws ArgumentNullException from CellDefinition before the item type is ever checked.
        /// </summary>
        public CellRegistration(Type viewModelType, UINib nib, string reuseIdentifier = null, float? rowHeight = null, Action<UITableViewCell> configureAction = null)
            : this(viewModelType, new CellDefinition(nib, reuseIdentifier, rowHeight, configureAction))
        {
        }

        /// <summary>
        /// A cell of class cellType for items of itemType, made from the nib when there is one and
        /// otherwise from the class, registered under the identifier (the class name by default).
        /// </summary>
        public CellRegistration(Type itemType, string reuseIdentifier, float? rowHeight, UINib nib, Type cellType, Action<UITableViewCell> configureAction)
            : this(itemType, nib != null
                ? new CellDefinition(nib, reuseIdentifier, rowHeight, configureAction)
                : new CellDefinition<UITableViewCell>(reuseIdentifier ?? cellType.Name, cell => configureAction?.Invoke(cell), (int)(rowHeight ?? 44)))
        {
            // Only this constructor sets _cellType; the others leave CellType null. With no height
            // the class-based definition gets 44, and a given height is truncated by the int cast,
            // so 44.7 becomes 44.
            _cellType = cellType;
        }

        /// <summary>
        /// cellDefinition is checked before viewModelType, so with both null the exception names
        /// cellDefinition. The extra definitions list starts empty and grows only through Add.
        /// </summary>
        public CellRegistration(Type viewModelType, CellDefinition cellDefinition)
        {
            if (cellDefinition == null)
                throw new ArgumentNullException("cellDefinition");
            if (viewModelType == null)
                throw new ArgumentNullException("viewModelType");

            _viewModelType = viewModelType;
            _defaultCellDefinition = cellDefinition;
            _additionalCellDefinitions = new List<Tuple<CellDefinition, Func<object, bool>>>();
        }

        public Type ViewModelType
        {
            get { return _viewModelType; }
        }

        public UINib Nib
        {
            get { return _defaultCellDefinition.Nib; }
        }

        public NSString ReuseIdentifier
        {
            get { return _defaultCellDefinition.ReuseIdentifier; }
        }

        public Type CellType
        {
            get { return _cellType; }
        }

        /// <summary>
        /// Entries keep the order they were added in, and duplicates are not filtered, so adding
        /// the same definition twice registers its nib twice.
        /// </summary>
        public void Add(CellDefinition cellDefinition, Func<object, bool> discriminator)
        {
            _additionalCellDefinitions.Add(new Tuple<CellDefinition, Func<object, bool>>(cellDefinition, discriminator));
        }

        /// <summary>
        /// Registers the default definition first and then each added one in order. UIKit keeps one
        /// registration per identifier, so a later definition with the same reuse identifier
        /// replaces an earlier one. The discriminators play no part in registration.
        /// </summary>
        public void RegisterCell(UITableView tableView)
        {
            tableView.RegisterNibForCellReuse(_defaultCellDefinition.Nib, _defaultCellDefinition.ReuseIdentifier);

            foreach(var definition in _additionalCellDefinitions.Select(x => x.Item1))
            {
                tableView.RegisterNibForCellReuse(definition.Nib, definition.ReuseIdentifier);
            }
        }

        private readonly Type _viewModelType;
        private readonly CellDefinition _defaultCellDefinition;
        private readonly IList<Tuple<CellDefinition, Func<object, bool>>> _additionalCellDefinitions;
        private readonly Type _cellType;
    }

    public class CellRegistration<T> : CellRegistration
    {
        public CellRegistration(CellDefinition cellDefinition)
            : base(typeof(T), cellDefinition)
        {
        }

        /// <summary>
        /// The typed discriminator is wrapped in a cast, so if the stored function is called with
        /// an object that is not a T it throws InvalidCastException.
        /// </summary>
        public void Add(CellDefinition cellDefinition, Func<T, bool> discriminator)
        {
            base.Add(cellDefinition, x => discriminator((T)x));
        }
    }

    public class CellDefinition
    {
        /// <summary>
        /// A null nib throws at once. Without a reuse identifier, the nib is instantiated here once
        /// with no owner and the class name of its first top-level object becomes the identifier.
        /// The nib therefore has to hold at least one object, or First throws.
        /// </summary>
        public CellDefinition(UINib nib, string reuseIdentifier = null, float? rowHeight = null, Action<UITableViewCell> configureAction = null)
        {
            if (nib == null)
                throw new ArgumentNullException("nib");

            _nib = nib;
            _reuseIdentifier = (NSString)(reuseIdentifier ?? nib.Instantiate(null, default(NSDictionary)).First<NSObject>().Class.Name);
            _rowHeight = rowHeight;
            _configureAction = configureAction;
        }

        /// <summary>
        /// A cell made from its class, registered under the identifier; it has no nib.
        /// </summary>
        public CellDefinition(string reuseIdentifier, int estimatedHeight)
        {
            // Nib stays null on this path, and ConfigureAction stays null unless a subclass sets
            // it. The estimated height goes into the same field that the nib constructor fills
            // with the row height.
            _reuseIdentifier = (NSString)reuseIdentifier;
            _rowHeight = estimatedHeight;
        }

        public UINib Nib
        {
            get { return _nib; }
        }

        public NSString ReuseIdentifier
        {
            get { return _reuseIdentifier; }
        }

        public Action<UITableViewCell> ConfigureAction
        {
            get { return _configureAction; }
            // The setter is protected, so only subclasses can attach a configure action after
            // construction; other code can only read it.
            protected set { _configureAction = value;  }
        }

        private readonly UINib _nib;
        private readonly NSString _reuseIdentifier;
        private readonly float? _rowHeight;
        private Action<UITableViewCell> _configureAction;
    }
}
