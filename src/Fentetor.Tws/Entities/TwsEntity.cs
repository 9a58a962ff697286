/*
 * Base for TWS records: subclasses supply RecordSize and GetCode, and ToString joins the type name
 * and code, e.g. "TwsBreed 12".
 */
namespace Fentetor.Tws.Entities
{
    public abstract class TwsEntity
    {
        public abstract int RecordSize { get; set; }
        public abstract int GetCode();

        public virtual bool ShouldWriteCodeOnlyWhenDeleting() => true;

        public override string ToString()
        {
            return $"{GetType().Name} {GetCode()}";
        }
    }
}
