/*
 * Option sets shared by controls and forms: record moves, edit modes, container kinds, field data
 * types, key-in and select modes, and label alignment.
 */
namespace Obdalin.Framework
{
    public enum TagDBMoveMethod { First, Prior, Next, Last, CurrentKey, Select }

    public enum TagEditMode { Browse, New, Edit }

    public enum TagContainerType { Form, Grid }

    public enum TagDataType { Text, Number, Date, Enum }

    public enum TagKeyInType { Normal, ReadOnly }

    public enum TagSelectMode { None, Select }

    public enum TagAlignment { Left, Center, Right }
}
