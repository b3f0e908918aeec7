#!/usr/bin/env bash
# Tests the hosted calculator service over SOAP with curl, then the console client with the service
# up and after it stops; `make test` starts the service.
URL=http://127.0.0.1/calcWebService/Calc.asmx
pass=0 fail=0 jar=$(mktemp)
trap 'rm -f "$jar"' EXIT

call() { # method, parameters as XML, then curl's options
  local m=$1 p=$2; shift 2
  curl -s "$@" -H 'Content-Type: text/xml; charset=utf-8' -H "SOAPAction: \"http://CalculationServices.com/$m\"" \
    --data "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><$m xmlns=\"http://CalculationServices.com\">$p</$m></soap:Body></soap:Envelope>" $URL
}
nums() { echo "<num1>$1</num1><num2>$2</num2>"; }
check() { # name, text expected, output[, text not expected]
  if [[ "$3" == *"$2"* && ( -z "$4" || "$3" != *"$4"* ) ]]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL $1: wanted $2${4:+ and no $4} in: $3"; fi
}
session() { call "$1" "$2" -b "$jar" -c "$jar"; }

check arithmetic "<AddResult>15<" "$(call Add "$(nums 19 -4)")"
check arithmetic "<SubtractResult>23<" "$(call Subtract "$(nums 19 -4)")"
check arithmetic "<MultiplyResult>-76<" "$(call Multiply "$(nums 19 -4)")"
check "divide truncates" "<DivideResult>-4<" "$(call Divide "$(nums 19 -4)")"
check "divide by zero" "<soap:Fault>" "$(call Divide "$(nums 19 0)")"

session MemoryStore "<num>77</num>" > /dev/null
check "memory in its session" "<MemoryRecallResult>77<" "$(session MemoryRecall)"
check "memory of a new session" "<MemoryRecallResult>0<" "$(call MemoryRecall)"
session MemoryReset > /dev/null
check "memory after reset" "<MemoryRecallResult>0<" "$(session MemoryRecall)"

wsdl=$(curl -s "$URL?wsdl")
check description "Demonstrates a statefull web service" "$wsdl"
check description "Divides two integers and returns the result" "$wsdl"

check client "Reply from Web Service: 5" "$(make -s client < /dev/null)"
make -s stop
check "client without service" "refused" "$(make -s client < /dev/null)" "Reply from"

echo "$pass passed, $fail failed"
[ "$fail" -eq 0 ]
