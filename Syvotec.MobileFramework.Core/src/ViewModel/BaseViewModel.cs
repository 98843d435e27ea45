using MvvmCross.Core.ViewModels;
using Syvotec.MobileFramework.Core.Modelo.POCO;
using Syvotec.MobileFramework.Core.Service;

namespace Syvotec.MobileFramework.Core.ViewModel
{
    /// <summary>
    /// ViewModel responsável por conter as propiedades e comandos básicos para uma ViewModel no Mvvm
    /// </summary>
    /// <typeparam name="Service">Tipo do service que nossa viewModel usará para fazer as comunicações com os repositórios</typeparam>
    /// <typeparam name="POCO">Tipo da Entidade</typeparam>
    public abstract class BaseViewModel<Service, POCO> : MvxViewModel
        where Service : IService<POCO>, new()
        where POCO : BasePOCO, new()
    {
        /// <summary>
        /// Instancia de nosso service, será usada para fazer a comunicação com o serviço externo, 
        /// neste caso um webservice rest, ele retorna uma POCO populado ou uma lista de POCO
        /// </summary>
        protected Service _service;

        #region Construtor

        /// <summary>
        /// Construto básico para nossa viewmodle, que popula nosso service e iniciaos nosso POCO
        /// </summary>
        public BaseViewModel()
        {
            // Service and POCO are built through their parameterless constructors, which the new()
            // constraints require. A Service whose repository derives from BaseRepository throws
            // here if AppConfig.UrlWebService is still unset.
            _service = new Service();
			// Objeto starts as an empty entity, never null, so bindings have an instance from the
			// start; with a BasePOCO Id of 0 a later Salva treats it as an insert.
			Objeto = new POCO();
        }

        #endregion
      
        #region Propiedades
   
        /// <summary>
        /// Nossa entidade ...
        /// </summary>
        private POCO _objeto;
        /// <summary>
        /// Every assignment raises PropertyChanged, even when the same instance is set again, so
        /// bound views refresh after a reload from the service.
        /// </summary>
        public POCO Objeto
        {
            get { return _objeto; }
            set
            {
                _objeto = value;
                RaisePropertyChanged(() => Objeto);
            }
        }


        /// <summary>
        /// Propiedade que será utilizada para mostrar legibildade a comunicação com o service, e com o webservice, principalmente se ocorrer erro
        /// </summary>
        private string _mensagemErro;
        /// <summary>
        /// Nothing in this class clears the message; whoever sets it has to reset it before a new
        /// call, or an old error stays on screen.
        /// </summary>
        public string MensagemErro
        {
            get { return _mensagemErro; }
            set
            {
                _mensagemErro = value;
                RaisePropertyChanged(() => MensagemErro);
            }
        }
       
        #endregion
    }
}
