namespace WelroNor.Common.Model
{
    /// <summary>A display model that carries the model it shows.</summary>
    public class DisplayModel<T> : DisplayModel
    {
        public DisplayModel(string id, string name, T model) : base(id, name)
        {
            Model = model;
        }

        public T Model { get; }
    }
}
