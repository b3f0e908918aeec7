# Builds the calculator web service with Mono's mcs and hosts it with fastcgi-mono-server4
# behind nginx, in IIS's place; builds and runs its console client.
SVC = 001_CalculationServices
CLI = 002_CalcClient
RUN = $(CURDIR)/run

all: $(SVC)/bin/CalculationServices.dll $(CLI)/bin/CalcClient.exe

$(SVC)/bin/CalculationServices.dll: $(wildcard $(SVC)/src/*.cs)
	mkdir -p $(@D)
	mcs -target:library -r:System.Web -r:System.Web.Services -out:$@ $^

$(CLI)/bin/CalcClient.exe: $(wildcard $(CLI)/src/*.cs)
	mkdir -p $(@D)
	mcs -r:System.Web.Services -out:$@ $^

client: all
	grep -q calcservice.example /etc/hosts || echo '127.0.0.1 calcservice.example' >> /etc/hosts
	mono $(CLI)/bin/CalcClient.exe

start: all
	mkdir -p $(RUN)
	fastcgi-mono-server4 --applications=/calcWebService:$(CURDIR)/$(SVC) --socket=tcp:127.0.0.1:9000 \
	  > $(RUN)/fastcgi.log 2>&1 & echo $$! > $(RUN)/fastcgi.pid
	nginx -p $(RUN)/ -e error.log -c $(CURDIR)/nginx.conf
	curl -sfo /dev/null --retry 30 --retry-connrefused --retry-delay 1 http://127.0.0.1/calcWebService/Calc.asmx

stop:
	-for p in $$(cat $(RUN)/*.pid 2>/dev/null); do kill $$p && while kill -0 $$p; do sleep 0.2; done; done 2>/dev/null
	rm -f $(RUN)/*.pid

test: all
	$(MAKE) start
	bash tests/test.sh; r=$$?; $(MAKE) stop; exit $$r

.PHONY: all client start stop test
